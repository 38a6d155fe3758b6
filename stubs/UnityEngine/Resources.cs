// Stand-in for UnityEngine.Resources: Load reads an asset from Resources/{path}.json beside the
// program (its serialized fields, as JsonUtility reads them).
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
			var asset = (T)(Object)ScriptableObject.CreateInstance(typeof(T));
			asset.name = Path.GetFileName(path);
			JsonUtility.FromJsonOverwrite(File.ReadAllText(file), asset);
			return asset;
		}
	}
}
