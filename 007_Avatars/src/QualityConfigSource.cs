using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.Universal;
using Object = UnityEngine.Object;

/// <summary>
/// The textures a loader has handed out, by request key, and the textures of each quality level
/// they are loaded from.
/// </summary>
public class QualityConfigSource : Dictionary<uint, LoadedTexture<Texture2D>>
{
	/// <summary>
	/// The textures of each quality level; a request finds its texture by name.
	/// </summary>
	public readonly Dictionary<QualityLevel, Texture2D[]> Levels = new Dictionary<QualityLevel, Texture2D[]>();

	/// <summary>
	/// The quality level textures are loaded at.
	/// </summary>
	public QualityLevel Level;

	/// <summary>
	/// Takes the provider's quality level; true when it changes. The textures are held here, not in
	/// an asset bundle, so bundle is null.
	/// </summary>
	public bool UpdateLevel(IBelriTroQualityConfigProvider provider, out AssetBundle bundle)
	{
		bundle = null;
		bool changed = provider.CurrentQuality != Level;
		Level = provider.CurrentQuality;
		return changed;
	}

	/// <summary>
	/// The texture of that name at the current quality level.
	/// </summary>
	public LoadedTexture<Object> FindTexture(string name)
	{
		return new LoadedTexture<Object>(Array.Find(Levels[Level], texture => texture.name == name), null);
	}

	/// <summary>
	/// Resolves with the texture held under the key. When none is, onLoaded is given null (nothing
	/// made: the asset itself is used) and records the texture under the key.
	/// </summary>
	public GenericPromise<T> GetOrLoad<T>(Action<T> onLoaded, uint key) where T : Object
	{
		if (!ContainsKey(key))
		{
			onLoaded(null);
		}
		var result = new GenericPromise<T>();
		result.Resolve((T)(object)this[key].Value);
		return result;
	}
}
