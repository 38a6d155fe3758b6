using UnityEngine;

/// <summary>
/// A texture asked of a texture source: text names the asset wanted.
/// </summary>
public class TextureRequest
{
	public LoadedTexture<Texture2D> text;
}
