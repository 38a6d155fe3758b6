using UnityEngine;

/// <summary>
/// A texture a loader holds: the asset it comes from (Asset) and, when one was made from
/// it, the object made; else the asset itself is used.
/// </summary>
public sealed class LoadedTexture<T> where T : Object
{
	public readonly Object Asset;

	private readonly T made;

	public LoadedTexture(Object asset, T made)
	{
		Asset = asset;
		this.made = made;
	}

	public T Value => made != null ? made : (T)Asset;

	/// <summary>
	/// The asset's name, which requests and lookups go by.
	/// </summary>
	public string GetAssetName()
	{
		return Asset.name;
	}

	/// <summary>
	/// Rebuilds the texture's mip chain and uploads it.
	/// </summary>
	public void ApplyMips(bool makeNoLongerReadable)
	{
		(Value as Texture2D)?.Apply(true, makeNoLongerReadable);
	}

	/// <summary>
	/// Releases the object made from the asset; the asset itself stays.
	/// </summary>
	public void Release()
	{
		if (made != null)
		{
			Object.Destroy(made);
		}
	}
}
