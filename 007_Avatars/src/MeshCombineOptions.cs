/// <summary>
/// Four mesh combining modes numbered 0 to 3, with None at 0.
/// </summary>
public enum MeshCombineOptions : int
{
    None = 0,
    CollapseSubMeshes = 1,
    CollapseToUniqueMaterials = 2,
    MergeAll = 3
}
