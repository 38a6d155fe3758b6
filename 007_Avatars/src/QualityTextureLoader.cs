using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.Universal;

public class QualityTextureLoader : ITextureSource, IDisposable
{
	/// <summary>
	/// Runs once the loaded textures are filled in, so each texture's mip chain is rebuilt. Entries
	/// whose texture or text is null are skipped.
	/// </summary>
	private static void ApplyTextureMips(LoadRequest request)
	{
		for (int i = 0; i < request.Loads.Count; i++)
		{
			if (request.Loads[i].Texture != null && request.Loads[i].Texture.text != null)
			{
				request.Loads[i].Texture.text.ApplyMips(false);
			}
		}
	}

	public void Dispose()
	{
		this.ReleaseTextures();
	}

	private void ReleaseTextures()
	{
		// Every cached entry gets Release before the map is cleared, so no cached texture
		// outlives the loader.
		foreach (KeyValuePair<uint, LoadedTexture<Texture2D>> keyValuePair in this.qualitySource)
		{
			keyValuePair.Value.Release();
		}
		this.qualitySource.Clear();
		this.isDirty = false;
	}

	public void Refresh()
	{
		AssetBundle assetBundle;
		if (this.qualitySource.UpdateLevel(this.qualityConfigProvider, out assetBundle))
		{
			// Set only when UpdateLevel reports a change. ReleaseTextures is what clears it.
			this.isDirty = true;
		}
	}

	public GenericPromise<Texture2D> RequestTexture(TextureRequest request, StateContainer state = default(StateContainer))
	{
		// After a quality change the cached textures are of the old level: drop them first.
		if (this.isDirty)
		{
			this.ReleaseTextures();
		}
		uint num = this.GetRequestKey(request, state);
		Action<Texture2D> action = delegate(Texture2D t)
		{
			// The entry is added under the key computed before the load, so the key does not
			// depend on the texture that arrives.
			this.qualitySource.Add(num, new LoadedTexture<Texture2D>((Texture2D)((object)this.qualitySource.FindTexture(request.text.GetAssetName()).Asset), t));
		};
		return this.qualitySource.GetOrLoad<Texture2D>(action, num);
	}

	private uint GetRequestKey(TextureRequest request, StateContainer state)
	{
		// The state hash sits in the top 8 bits. The request hash is ORed over all 32 bits, so the
		// two can overlap and keys can collide.
		uint num = (uint)(state ?? StateContainer.Default).GetHashCode() << 24;
		return (uint)((int)num | request.text.GetAssetName().GetHashCode());
	}

	public QualityTextureLoader(QualityConfigSource qualitySource, IBelriTroQualityConfigProvider qualityConfigProvider)
	{
		this.qualitySource = qualitySource;
		this.qualityConfigProvider = qualityConfigProvider;
	}

	private QualityConfigSource qualitySource;

	private IBelriTroQualityConfigProvider qualityConfigProvider;

	private bool isDirty;

	private const uint QualityShift = 16U;
}
