// Stand-in for UnityEngine.SceneManagement.CreateSceneParameters: how a scene made at run time simulates.
namespace UnityEngine.SceneManagement
{
	public struct CreateSceneParameters
	{
		public LocalPhysicsMode localPhysicsMode;

		public CreateSceneParameters(LocalPhysicsMode physicsMode)
		{
			localPhysicsMode = physicsMode;
		}
	}
}
