// Stand-in for Unity.Mathematics.quaternion: value holds (x, y, z, w).
namespace Unity.Mathematics
{
	[System.Serializable]
	public struct quaternion : System.IEquatable<quaternion>
	{
		public float4 value;

		public static readonly quaternion identity = new quaternion(0f, 0f, 0f, 1f);

		public quaternion(float x, float y, float z, float w)
		{
			value = new float4(x, y, z, w);
		}

		public bool Equals(quaternion other) => value.Equals(other.value);

		public override bool Equals(object o) => o is quaternion other && Equals(other);

		/// <summary>
		/// Follows float4's hash, so it varies between runs, unlike the library's math.hash.
		/// </summary>
		public override int GetHashCode() => value.GetHashCode();

		public override string ToString() => $"quaternion({value.x}f, {value.y}f, {value.z}f, {value.w}f)";

		public static implicit operator quaternion(UnityEngine.Quaternion q) => new quaternion(q.x, q.y, q.z, q.w);

		public static implicit operator UnityEngine.Quaternion(quaternion q) => new UnityEngine.Quaternion(q.value.x, q.value.y, q.value.z, q.value.w);
	}
}
