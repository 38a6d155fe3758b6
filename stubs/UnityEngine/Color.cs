// Stand-in for UnityEngine.Color: an RGBA colour with float channels.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color LerpUnclamped(Color a, Color b, float t)
		{
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		/// <summary>Interpolates from a to b channel by channel; t is clamped to [0, 1].</summary>
		public static Color Lerp(Color a, Color b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return LerpUnclamped(a, b, t);
		}

		public override string ToString()
		{
			return $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
		}
	}
}
