// Stand-in for UnityEngine.SceneManagement.SceneManager: scenes made at run time (CreateScene), the
// objects moved into them, and their unloading (sceneUnloaded). No scene files are loaded.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		private static readonly Dictionary<int, List<GameObject>> objects = new Dictionary<int, List<GameObject>>();

		private static int lastHandle;

		public static event UnityAction<Scene> sceneUnloaded;

		public static Scene CreateScene(string sceneName, CreateSceneParameters parameters)
		{
			var scene = new Scene { name = sceneName, handle = ++lastHandle };
			objects.Add(scene.handle, new List<GameObject>());
			return scene;
		}

		public static void MoveGameObjectToScene(GameObject go, Scene scene)
		{
			foreach (List<GameObject> list in objects.Values)
			{
				list.Remove(go);
			}
			objects[scene.handle].Add(go);
		}

		/// <summary>The live objects moved into the scene.</summary>
		internal static IEnumerable<GameObject> ObjectsIn(int handle)
		{
			if (objects.TryGetValue(handle, out List<GameObject> list))
			{
				list.RemoveAll(go => go == null);
				return list.ToArray();
			}
			return new GameObject[0];
		}

		/// <summary>Destroys the scene's objects, then tells sceneUnloaded; done at once.</summary>
		public static AsyncOperation UnloadSceneAsync(Scene scene)
		{
			if (objects.Remove(scene.handle, out List<GameObject> list))
			{
				list.ForEach(go => Object.DestroyImmediate(go));
				sceneUnloaded?.Invoke(scene);
			}
			return new AsyncOperation();
		}
	}
}
