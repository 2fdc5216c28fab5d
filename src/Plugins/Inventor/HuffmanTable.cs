#if NETCOREAPP3_1
internal sealed class HuffmanTable
{
	internal HuffmanNode literalTree;

	internal HuffmanNode distanceTree;
}
#endif
