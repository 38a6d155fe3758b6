/// <summary>
/// Cell a LOD unit belongs to; NumLayers counts the three values before it.
/// </summary>
public enum LodCell
{
    World,
    Detail,
    Dynamic,
    NumLayers
}
