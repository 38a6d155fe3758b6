// Stand-in for Unity.Burst.BurstCompileAttribute: jobs run as plain C# here.
using System;

namespace Unity.Burst
{
	[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Assembly)]
	public sealed class BurstCompileAttribute : Attribute
	{
	}
}
