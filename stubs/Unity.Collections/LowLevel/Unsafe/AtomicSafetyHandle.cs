// Stand-in for Unity.Collections.LowLevel.Unsafe.AtomicSafetyHandle: the stand-in runs no safety checks.
namespace Unity.Collections.LowLevel.Unsafe
{
	public struct AtomicSafetyHandle
	{
	}
}
