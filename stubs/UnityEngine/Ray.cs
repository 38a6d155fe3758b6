// Stand-in for UnityEngine.Ray: a half-line from an origin along a direction.
namespace UnityEngine
{
	public struct Ray
	{
		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}

		public Vector3 origin { get; set; }

		public Vector3 direction { get; set; }
	}
}
