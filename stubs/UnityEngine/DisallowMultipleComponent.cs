// Stand-in for UnityEngine.DisallowMultipleComponent: the editor's one-per-object rule for a
// component; no behaviour here.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DisallowMultipleComponent : Attribute
	{
	}
}
