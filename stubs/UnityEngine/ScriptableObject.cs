// Stand-in for UnityEngine.ScriptableObject: a data asset that gets Awake and OnEnable when made.
using System;

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject
		{
			return (T)CreateInstance(typeof(T));
		}

		public static ScriptableObject CreateInstance(Type type)
		{
			var asset = (ScriptableObject)Activator.CreateInstance(type, true);
			JsonUtility.FillNullFields(asset);
			return Enable(asset);
		}

		internal static ScriptableObject Clone(ScriptableObject original)
		{
			var copy = (ScriptableObject)original.MemberwiseCloneForEngine();
			copy.name = original.name + "(Clone)";
			return Enable(copy);
		}

		/// <summary>Registers a made asset and sends it Awake and OnEnable.</summary>
		internal static ScriptableObject Enable(ScriptableObject asset)
		{
			EngineHost.Register(asset);
			EngineHost.Send(asset, "Awake");
			EngineHost.Send(asset, "OnEnable");
			return asset;
		}
	}
}
