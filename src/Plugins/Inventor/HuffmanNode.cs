#if NETCOREAPP3_1
internal sealed class HuffmanNode
{
	internal bool isLeaf;

	internal int symbol;

	internal HuffmanNode zero;

	internal HuffmanNode one;
}
#endif
