// Stand-in for UnityEngine.Resources: Load reads an asset from Resources/{path}.json beside the
// program (its serialized fields, as JsonUtility reads them), then sends it Awake and OnEnable.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		/// <summary>The asset at that path as a new instance of T, or null when no such file ships.</summary>
		public static T Load<T>(string path) where T : Object
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
			if (!typeof(ScriptableObject).IsAssignableFrom(typeof(T)) || !File.Exists(file))
			{
				return null;
			}
			// As the engine does, the asset gets Awake and OnEnable once its data is in.
			var asset = (ScriptableObject)Activator.CreateInstance(typeof(T), true);
			asset.name = Path.GetFileName(path);
			JsonUtility.FromJsonOverwrite(File.ReadAllText(file), asset);
			return (T)(Object)ScriptableObject.Enable(asset);
		}
	}
}
