// Stand-in for the attributes of Unity.Collections (safety and Burst markers): no behaviour.
using System;

namespace Unity.Collections
{
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter)]
	public sealed class ReadOnlyAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter)]
	public sealed class WriteOnlyAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class BurstCompatibleAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class NotBurstCompatibleAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class NativeDisableParallelForRestrictionAttribute : Attribute
	{
	}
}

namespace Unity.Collections.LowLevel.Unsafe
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class NativeDisableContainerSafetyRestrictionAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Struct)]
	public sealed class NativeContainerAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Struct)]
	public sealed class NativeContainerSupportsMinMaxWriteRestrictionAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class NativeDisableUnsafePtrRestrictionAttribute : Attribute
	{
	}
}
