// Stand-in for Unity.Mathematics.float2.
namespace Unity.Mathematics
{
	[System.Serializable]
	public struct float2 : System.IEquatable<float2>
	{
		public float x;
		public float y;

		public float2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public bool Equals(float2 other) => x == other.x && y == other.y;

		public override bool Equals(object o) => o is float2 other && Equals(other);

		/// <summary>
		/// Changes between runs, unlike the library's math.hash.
		/// </summary>
		public override int GetHashCode() => System.HashCode.Combine(x, y);

		public override string ToString() => $"float2({x}f, {y}f)";
	}
}
