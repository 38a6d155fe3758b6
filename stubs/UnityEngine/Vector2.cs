// Stand-in for UnityEngine.Vector2: a 2D point or direction, with the engine's exact math.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator *(Vector2 a, float d)
		{
			return new Vector2(a.x * d, a.y * d);
		}

		/// <summary>Multiplies component by component.</summary>
		public static Vector2 operator *(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x * b.x, a.y * b.y);
		}

		public override string ToString()
		{
			return $"({x:F2}, {y:F2})";
		}
	}
}
