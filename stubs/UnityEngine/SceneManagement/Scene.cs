// Stand-in for UnityEngine.SceneManagement.Scene: a loaded scene, known by its name (and, for the
// scenes SceneManager.CreateScene makes, a handle naming its own physics scene).
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; set; }

		internal int handle;

		public bool IsValid() => handle != 0;

		public PhysicsScene GetPhysicsScene() => new PhysicsScene(handle);
	}
}
