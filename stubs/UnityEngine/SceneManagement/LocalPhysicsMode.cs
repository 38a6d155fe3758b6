// Stand-in for UnityEngine.SceneManagement.LocalPhysicsMode: whether a scene has its own physics scene.
namespace UnityEngine.SceneManagement
{
	public enum LocalPhysicsMode
	{
		None = 0,
		Physics2D = 1,
		Physics3D = 2
	}
}
