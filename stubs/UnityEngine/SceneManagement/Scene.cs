// Stand-in for UnityEngine.SceneManagement.Scene: a loaded scene, known by its name.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; set; }
	}
}
