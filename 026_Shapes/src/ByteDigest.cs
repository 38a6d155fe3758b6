/*
 * Declares the data types and interfaces the mesh batching uses: per-item slices within a batch,
 * pose and instance records, a 2D box, a grid cell and a shape kind. IBatchItem is what batches
 * hold.
 */
using System.Collections.Generic;
using Unity.Mathematics;

public class ByteDigest
{
}

/// <summary>
/// One item's range in a batch. MeshBatch lays slices back to back, so each VertexOffset is the sum
/// of the VertexCounts before it.
/// </summary>
public struct BatchSlice
{

    public int VertexOffset;
    public int VertexCount;
    public int IndexOffset;
    public int IndexCount;
    public int SubmeshIndex;
}

public struct ObjectPose
{

    public int Id;
    public float3 Position;
    public quaternion Rotation;
    public float Radius;
    public float Height;
    public int Layer;
    public int Group;
    public int Priority;
    public bool IsVisible;
    public bool IsStatic;
    public float Weight;
    public float3 Scale;
    public bool IsEnabled;
}

public struct Bounds2D
{

    public float2 Min;
    public float2 Max;
}

public enum ShapeKind
{

    None,
    Normal,
    Pyramid

}

public struct GridCell
{

    public int X;
    public int Y;
}

public struct InstanceData
{

    public int Id;
    public float3 Position;
    public quaternion Rotation;
    public float3 Extents;
    public int Layer;
    public int Group;
    public int Priority;
    public float Weight;
    public float3 Scale;
    public bool IsEnabled;
    public ShapeKind Shape;
    public float3 Offset;
    public float Opacity;
}

public interface IBatchSource
{
    IEnumerable<IBatchItem> Items { get; }
    int Count { get; }
    BatchSourceStatus Status { get; }
}


public interface IBatchItem
{
    /// <summary>
    /// Within a batch, this is the item's vertex count for the band, GetFarDistance is its index
    /// count, and ApplyBand writes its cells to the scheduler at slot.
    /// </summary>
    int GetNearDistance(DistanceBand band);

    int GetFarDistance(DistanceBand band);

    void ApplyBand(DistanceBand band, BatchScheduler scheduler, int slot = -1);
}
