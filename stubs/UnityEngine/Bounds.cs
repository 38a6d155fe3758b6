// Stand-in for UnityEngine.Bounds: an axis-aligned box (centre and extents), with the engine's math.
namespace UnityEngine
{
	public struct Bounds
	{
		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			extents = size * 0.5f;
		}

		public Vector3 center { get; set; }

		public Vector3 extents { get; set; }

		public Vector3 size => extents * 2f;

		public Vector3 min => center - extents;

		public Vector3 max => center + extents;

		/// <summary>Grows the box to hold the given one.</summary>
		public void Encapsulate(Bounds bounds)
		{
			Vector3 low = min;
			Vector3 high = max;
			Vector3 otherLow = bounds.min;
			Vector3 otherHigh = bounds.max;
			low = new Vector3(Mathf.Min(low.x, otherLow.x), Mathf.Min(low.y, otherLow.y), Mathf.Min(low.z, otherLow.z));
			high = new Vector3(Mathf.Max(high.x, otherHigh.x), Mathf.Max(high.y, otherHigh.y), Mathf.Max(high.z, otherHigh.z));
			center = (low + high) * 0.5f;
			extents = (high - low) * 0.5f;
		}
	}
}
