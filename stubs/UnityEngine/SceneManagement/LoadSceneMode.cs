// Stand-in for UnityEngine.SceneManagement.LoadSceneMode: how a scene load treats the loaded scenes.
namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single,
		Additive
	}
}
