// Stand-in for UnityEngine.HideInInspector: hides a serialized field in the inspector; no behaviour here.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}
