#if NETCOREAPP3_1
internal sealed class t
{
	internal bool ev;

	internal int ew;

	internal t ex;

	internal t ey;
}
#endif
