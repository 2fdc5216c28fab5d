#if NETCOREAPP3_1
internal struct s
{
	internal int et;

	internal int eu;
}
#endif
