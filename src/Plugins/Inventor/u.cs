#if NETCOREAPP3_1
internal sealed class u
{
	internal t ez;

	internal t fa;
}
#endif
