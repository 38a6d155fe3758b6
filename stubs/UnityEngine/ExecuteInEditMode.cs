// Stand-in for UnityEngine.ExecuteInEditMode: the stand-in has no edit mode; no behaviour.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}
}
