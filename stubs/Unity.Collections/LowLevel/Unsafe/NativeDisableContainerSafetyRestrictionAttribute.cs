// Stand-in for Unity.Collections.LowLevel.Unsafe.NativeDisableContainerSafetyRestrictionAttribute: the
// stand-in has no safety checks to turn off; no behaviour.
using System;

namespace Unity.Collections.LowLevel.Unsafe
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class NativeDisableContainerSafetyRestrictionAttribute : Attribute
	{
	}
}
