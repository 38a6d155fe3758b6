using System;
using UnityEngine;

namespace BelriTro.Attributes
{
	/// <summary>
	/// Shows a hint in the inspector while the field holds no value; no behaviour.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class NullValueGizmoAttribute : PropertyAttribute
	{
		public NullValueGizmoAttribute(string hint)
		{
		}
	}
}
