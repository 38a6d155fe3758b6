using System;
using UnityEngine;

namespace BelriTro.Attributes
{
	/// <summary>
	/// Marks a serialized reference that may be left unset; no behaviour.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class NullableObjectAttribute : PropertyAttribute
	{
	}
}
