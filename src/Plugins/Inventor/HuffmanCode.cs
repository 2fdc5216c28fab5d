#if NETCOREAPP3_1
internal struct HuffmanCode
{
	internal int code;

	internal int length;
}
#endif
