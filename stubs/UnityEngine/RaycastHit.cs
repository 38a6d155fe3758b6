// Stand-in for UnityEngine.RaycastHit: what a PhysicsScene ray query hit.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Collider collider { get; internal set; }

		public float distance { get; internal set; }
	}
}
