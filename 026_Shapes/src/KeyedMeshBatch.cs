using System.Collections.Generic;
using Unity.Jobs;
using UnityEngine;

/// <summary>
/// Lets a caller find and remove items by its own key. The key map sits alongside the base item
/// list, so both must change together.
/// </summary>
public class KeyedMeshBatch<KeyType> : MeshBatch
{

    private readonly Dictionary<KeyType, IBatchItem> itemsByKey;
    public void Add(KeyType key, IBatchItem item)
    {
    }

    public bool Contains(KeyType key, IBatchItem item)
    {
        return default;
    }

    public void Remove(KeyType key)
    {
    }

    public override void Clear()
    {
    }
}

public class MeshBatch
{

    /// <summary>
    /// Item order here sets each item's place in the combined vertex and index buffers.
    /// </summary>
    private readonly List<IBatchItem> items;
    private readonly BatchIndexData indexData;
    private int indexCount;
    private int indexStart;
    private bool isBuilt;

    public Mesh Mesh { get; private set; }

    public MeshRenderer Renderer { get; set; }

    public void BeginBuild()
    {
    }

    public void EndBuild()
    {
    }

    public void Add(IBatchItem item)
    {
    }

    private void UpdateIndices()
    {
    }

    public int VertexCount
    {
        get { return default; }
    }

    public bool CanAdd(IBatchItem item)
    {
        return default;
    }

    public bool Remove(IBatchItem item)
    {
        return default;
    }

    public virtual void Clear()
    {
    }

    public void Build(Transform parent)
    {
    }

    /// <summary>
    /// Finishes a build that was scheduled as a job. The job handle should be completed before the
    /// buffers are written into the mesh.
    /// </summary>
    public void CompleteBuild(in (MeshBuffers Buffers, Mesh Mesh, JobHandle Handle) build)
    {
    }
}
