// Stand-in for UnityEngine.BoxCollider: a box (center and size, in the transform's space) that
// PhysicsScene queries test against.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }

		public Vector3 size { get; set; } = Vector3.one;
	}
}
