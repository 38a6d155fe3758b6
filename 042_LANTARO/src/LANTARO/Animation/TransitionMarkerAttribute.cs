/*
 * Tags transition step classes, carrying read-only Label and Group text.
 */
using System;

namespace LANTARO.Animation
{
	public class TransitionMarkerAttribute : Attribute
	{
		public string Label { get; }

		public string Group { get; }
	}
}
