using UnityEngine;

/// <summary>
/// A texture a loader holds: the asset it comes from (APDIDKDBPPP) and, when one was made from
/// it, the object made; else the asset itself is used.
/// </summary>
public sealed class KEMIMCLKDHK<T> where T : Object
{
	public readonly Object APDIDKDBPPP;

	private readonly T made;

	public KEMIMCLKDHK(Object asset, T made)
	{
		APDIDKDBPPP = asset;
		this.made = made;
	}

	public T Value => made != null ? made : (T)APDIDKDBPPP;

	/// <summary>
	/// The asset's name, which requests and lookups go by.
	/// </summary>
	public string JCIJICNCGLL()
	{
		return APDIDKDBPPP.name;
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
	public void MDKOLKIPIFH()
	{
		if (made != null)
		{
			Object.Destroy(made);
		}
	}
}
