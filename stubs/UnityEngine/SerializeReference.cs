// Stand-in for UnityEngine.SerializeReference: a field stored by reference, so it may hold any
// subclass of its type; JsonUtility reads it from the "references" block.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeReference : Attribute
	{
	}
}
