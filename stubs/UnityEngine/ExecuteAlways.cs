// Stand-in for UnityEngine.ExecuteAlways: runs a script in edit mode too; no behaviour here.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteAlways : Attribute
	{
	}
}
