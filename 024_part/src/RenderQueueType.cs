/// <summary>
/// Enumerates four queue categories with explicit values zero through three.
/// </summary>
public enum RenderQueueType
{
	// Fields
	Opaque = 0,

	DepthOnly = 1,

	Transparent = 2,

	Shadow = 3
}
