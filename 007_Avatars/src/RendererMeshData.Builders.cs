using UnityEngine;

/// <summary>
/// The builders FromRenderer picks from: each takes the renderer's mesh, materials and enabled flag.
/// </summary>
public partial class RendererMeshData
{
    private RendererMeshData(Renderer renderer, Mesh mesh)
    {
        SharedMesh = mesh;
        Materials = renderer.sharedMaterials;
        IsEnabled = renderer.enabled;
        isActive = renderer.gameObject.activeInHierarchy;
    }

    private static RendererMeshData FromSkinnedMeshRenderer(SkinnedMeshRenderer renderer)
    {
        return new RendererMeshData(renderer, renderer.sharedMesh);
    }

    /// <summary>
    /// A mesh renderer draws the mesh of the MeshFilter beside it.
    /// </summary>
    private static RendererMeshData FromMeshRenderer(MeshRenderer renderer)
    {
        MeshFilter filter = renderer.GetComponent<MeshFilter>();
        return new RendererMeshData(renderer, filter != null ? filter.sharedMesh : null);
    }

    /// <summary>
    /// Other renderers have no mesh to take.
    /// </summary>
    private static RendererMeshData FromAnyRenderer(Renderer renderer)
    {
        return new RendererMeshData(renderer, null);
    }
}
