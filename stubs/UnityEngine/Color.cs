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

		/// <summary>Hue, saturation and value of an RGB colour, each in [0, 1], as the engine gives them.</summary>
		public static void RGBToHSV(Color rgb, out float H, out float S, out float V)
		{
			float max = Math.Max(rgb.r, Math.Max(rgb.g, rgb.b));
			float min = Math.Min(rgb.r, Math.Min(rgb.g, rgb.b));
			float delta = max - min;
			V = max;
			S = max > 0f ? delta / max : 0f;
			if (delta <= 0f)
			{
				H = 0f;
				return;
			}
			float h = max == rgb.r ? (rgb.g - rgb.b) / delta : max == rgb.g ? 2f + (rgb.b - rgb.r) / delta : 4f + (rgb.r - rgb.g) / delta;
			h /= 6f;
			H = h < 0f ? h + 1f : h;
		}

		/// <summary>The RGB colour of a hue, saturation and value; values above 1 are kept when hdr is set.</summary>
		public static Color HSVToRGB(float H, float S, float V, bool hdr = true)
		{
			float h = (H - MathF.Floor(H)) * 6f;
			int sector = (int)MathF.Floor(h) % 6;
			float f = h - MathF.Floor(h);
			float p = V * (1f - S), q = V * (1f - S * f), t = V * (1f - S * (1f - f));
			Color c = sector switch
			{
				0 => new Color(V, t, p, 1f),
				1 => new Color(q, V, p, 1f),
				2 => new Color(p, V, t, 1f),
				3 => new Color(p, q, V, 1f),
				4 => new Color(t, p, V, 1f),
				_ => new Color(V, p, q, 1f),
			};
			if (!hdr)
			{
				c = new Color(Math.Clamp(c.r, 0f, 1f), Math.Clamp(c.g, 0f, 1f), Math.Clamp(c.b, 0f, 1f), 1f);
			}
			return c;
		}
	}
}
