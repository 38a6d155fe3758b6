// Stand-in for UnityEngine.ExecuteAlways: the stand-in has no edit mode; no behaviour.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteAlways : Attribute
	{
	}
}
