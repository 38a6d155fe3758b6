// Stand-in for UnityEngine.Scripting.PreserveAttribute: keeps code from the engine's stripping; no behaviour here.
using System;

namespace UnityEngine.Scripting
{
	[AttributeUsage(AttributeTargets.All, Inherited = false)]
	public class PreserveAttribute : Attribute
	{
	}
}
