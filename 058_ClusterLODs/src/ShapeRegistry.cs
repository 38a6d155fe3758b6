/// <summary>
/// Shapes kept by key; LodPolicy waits for the shapes of a key.
/// </summary>
public class ShapeRegistry<T>
{
	/// <summary>
	/// The key of one registered shape set.
	/// </summary>
	public struct ShapeKey
	{
	}
}
