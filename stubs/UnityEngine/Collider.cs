// Stand-in for UnityEngine.Collider: a collider's enabled flag; no physics engine.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}
}
