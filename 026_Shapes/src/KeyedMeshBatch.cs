using System.Collections.Generic;
using Unity.Collections;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;

/// <summary>
/// Lets a caller find and remove items by its own key. The key map sits alongside the base item
/// list, so both must change together.
/// </summary>
public class KeyedMeshBatch<KeyType> : MeshBatch
{

    private readonly Dictionary<KeyType, IBatchItem> itemsByKey;

    public KeyedMeshBatch()
    {
        itemsByKey = new Dictionary<KeyType, IBatchItem>();
    }

    /// <summary>
    /// An item already under the key is replaced.
    /// </summary>
    public void Add(KeyType key, IBatchItem item)
    {
        Remove(key);
        itemsByKey[key] = item;
        Add(item);
    }

    public bool Contains(KeyType key, IBatchItem item)
    {
        return itemsByKey.TryGetValue(key, out IBatchItem found) && found == item;
    }

    public void Remove(KeyType key)
    {
        if (itemsByKey.Remove(key, out IBatchItem item))
        {
            Remove(item);
        }
    }

    public override void Clear()
    {
        itemsByKey.Clear();
        base.Clear();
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

    /// <summary>
    /// The band the batch builds its items at: an item's vertex and index counts in it are
    /// GetNearDistance and GetFarDistance.
    /// </summary>
    private const DistanceBand Band = DistanceBand.Near;

    public MeshBatch()
    {
        items = new List<IBatchItem>();
        indexData = new BatchIndexData();
        Mesh = new Mesh();
    }

    public void BeginBuild()
    {
        isBuilt = false;
    }

    public void EndBuild()
    {
        isBuilt = true;
    }

    public void Add(IBatchItem item)
    {
        items.Add(item);
        UpdateIndices();
    }

    /// <summary>
    /// Lays the items' slices one after the other, in item order.
    /// </summary>
    private void UpdateIndices()
    {
        isBuilt = false;
        indexData.Slices.Clear();
        int vertexOffset = 0;
        indexCount = 0;
        foreach (IBatchItem item in items)
        {
            BatchSlice slice = new BatchSlice { VertexOffset = vertexOffset, VertexCount = item.GetNearDistance(Band), IndexOffset = indexStart + indexCount, IndexCount = item.GetFarDistance(Band) };
            indexData.Slices.Add(slice);
            vertexOffset += slice.VertexCount;
            indexCount += slice.IndexCount;
        }
    }

    public int VertexCount
    {
        get
        {
            int count = 0;
            foreach (BatchSlice slice in indexData.Slices)
            {
                count += slice.VertexCount;
            }
            return count;
        }
    }

    /// <summary>
    /// An item goes in a batch once; whether it fits under the vertex limit is the caller's check.
    /// </summary>
    public bool CanAdd(IBatchItem item)
    {
        return !items.Contains(item);
    }

    public bool Remove(IBatchItem item)
    {
        if (!items.Remove(item))
        {
            return false;
        }
        UpdateIndices();
        return true;
    }

    public virtual void Clear()
    {
        items.Clear();
        UpdateIndices();
        Mesh.Clear();
    }

    /// <summary>
    /// Rebuilds the mesh unless it is up to date: each item puts its band's cells in a scheduler
    /// (item i at slot i), and a ParticleUpdateJob makes their cubes. The renderer goes under parent.
    /// </summary>
    public void Build(Transform parent)
    {
        if (Renderer != null)
        {
            Renderer.transform.SetParent(parent, false);
        }
        if (isBuilt)
        {
            return;
        }
        BeginBuild();
        BatchScheduler scheduler = new BatchScheduler(Allocator.TempJob);
        for (int i = 0; i < items.Count; i++)
        {
            items[i].ApplyBand(Band, scheduler, i);
        }
        int cells = scheduler.CellList.Length;
        MeshBuffers buffers = new MeshBuffers(cells * 24, cells * 36, Allocator.TempJob);
        JobHandle handle = new ParticleUpdateJob(scheduler, buffers, float3.zero, quaternion.identity, 1f).Schedule(cells, default(JobHandle));
        CompleteBuild((buffers, Mesh, handle));
        scheduler.Dispose();
        EndBuild();
    }

    /// <summary>
    /// Finishes a build that was scheduled as a job. The job handle should be completed before the
    /// buffers are written into the mesh.
    /// </summary>
    public void CompleteBuild(in (MeshBuffers Buffers, Mesh Mesh, JobHandle Handle) build)
    {
        build.Handle.Complete();
        MeshBuffers buffers = build.Buffers;
        Vector3[] vertices = new Vector3[buffers.VertexCount];
        Vector3[] normals = new Vector3[buffers.VertexCount];
        Vector2[] uv = new Vector2[buffers.VertexCount];
        int[] triangles = new int[buffers.IndexCount];
        for (int i = 0; i < vertices.Length; i++)
        {
            vertices[i] = buffers.Positions[i];
            normals[i] = buffers.Normals[i];
            uv[i] = new Vector2(buffers.UVs[i].x, buffers.UVs[i].y);
        }
        for (int i = 0; i < triangles.Length; i++)
        {
            triangles[i] = buffers.Indices[i];
        }
        build.Mesh.Clear();
        build.Mesh.vertices = vertices;
        build.Mesh.normals = normals;
        build.Mesh.uv = uv;
        build.Mesh.triangles = triangles;
        buffers.Dispose();
    }
}
