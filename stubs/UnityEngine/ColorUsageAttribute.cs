// Stand-in for UnityEngine.ColorUsageAttribute: how the inspector edits a colour; no behaviour.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class ColorUsageAttribute : Attribute
	{
		public ColorUsageAttribute(bool showAlpha)
		{
		}

		public ColorUsageAttribute(bool showAlpha, bool hdr)
		{
		}
	}
}
