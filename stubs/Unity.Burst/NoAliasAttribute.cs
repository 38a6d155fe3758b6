// Stand-in for Unity.Burst.NoAliasAttribute: a hint to the Burst compiler; no behaviour.
using System;

namespace Unity.Burst
{
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.ReturnValue)]
	public sealed class NoAliasAttribute : Attribute
	{
	}
}
