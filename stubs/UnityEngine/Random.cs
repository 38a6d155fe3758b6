// Stand-in for UnityEngine.Random: the engine's random values, from System.Random.
namespace UnityEngine
{
	public static class Random
	{
		private static readonly System.Random source = new System.Random();

		/// <summary>A float in [0, 1], both ends included.</summary>
		public static float value => (float)(source.Next(0, 16777217) / 16777216.0);

		/// <summary>A point picked evenly inside the unit circle.</summary>
		public static Vector2 insideUnitCircle
		{
			get
			{
				double angle = source.NextDouble() * 2.0 * System.Math.PI;
				double radius = System.Math.Sqrt(source.NextDouble());
				return new Vector2((float)(radius * System.Math.Cos(angle)), (float)(radius * System.Math.Sin(angle)));
			}
		}

		/// <summary>An int in [minInclusive, maxExclusive); minInclusive when the range is empty.</summary>
		public static int Range(int minInclusive, int maxExclusive)
		{
			return maxExclusive > minInclusive ? source.Next(minInclusive, maxExclusive) : minInclusive;
		}
	}
}
