using System.Collections.Generic;

/// <summary>
/// A load of textures: the request it fills in (Texture) and the loads it groups (Loads).
/// </summary>
public class LoadRequest
{
	public TextureRequest Texture;

	public readonly List<LoadRequest> Loads = new List<LoadRequest>();
}
