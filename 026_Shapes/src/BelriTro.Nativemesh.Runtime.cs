using System;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;
[BurstCompile]
public struct TransformBatchJob : IJob
{
    /// <summary>
    /// The values 0, 1 and 2 match the float3 component indexes for x, y and z.
    /// </summary>
    private enum Axis
    {
        X = 0,
        Y = 1,
        Z = 2
    }
    [ReadOnly] private NativeList<float3> sourcePositions;
    [ReadOnly] private NativeArray<float3> sourceVertices;
    [ReadOnly] private NativeList<int> sourceIndices;
    [ReadOnly] private NativeArray<int> vertexMap;
    [ReadOnly] private NativeArray<float4> sourceTangents;
    [ReadOnly] private NativeArray<float4> sourceWeights;
    [ReadOnly] private NativeArray<float4> sourcePlanes;
    [ReadOnly] public NativeList<float3> OutputPositions;
    [ReadOnly] private ParticleState particleState;
    [ReadOnly] private int startIndex;
    [ReadOnly] private int endIndex;
    /// <summary>
    /// The safety system does not check access to the scratch arrays below, so any overlapping
    /// reads and writes between jobs go unreported.
    /// </summary>
    [NativeDisableContainerSafetyRestriction] private NativeArray<float3> tempPositions;
    [NativeDisableContainerSafetyRestriction] private NativeArray<float3> tempNormals;
    [NativeDisableContainerSafetyRestriction] private NativeArray<float4> tempTangents;
    [NativeDisableContainerSafetyRestriction] private NativeArray<float4> tempPlanes;
    [NativeDisableContainerSafetyRestriction] private NativeArray<float2> tempUvs;
    [NativeDisableContainerSafetyRestriction] private NativeArray<int> tempIndices;
    [ReadOnly] private float3 position;
    [ReadOnly] private float3x3 rotationMatrix;
    [ReadOnly] private float scale;
    [ReadOnly] private float3 origin;
    [ReadOnly] private quaternion rotation;
    [ReadOnly] private float3 offset;
    public static TransformBatchJob CreateFromTransform(SimulationData simulation, ParticleState particleState, MeshBuffers meshBuffers, float radius, Transform transform)
    {
        // Returns the default job, whose containers are unallocated and whose scale is zero.
        TransformBatchJob result = default(TransformBatchJob);
        return result;
    }
    public static TransformBatchJob CreatePaired(SimulationData simulation, Transform sourceTransform, ParticleState particleState, Transform targetTransform, MeshBuffers meshBuffers, int startIndex, int endIndex)
    {
        TransformBatchJob result = default(TransformBatchJob);
        return result;
    }
    public TransformBatchJob(SimulationData simulation, ParticleState particleState, MeshBuffers meshBuffers, int startIndex, int endIndex, float scale, float3 position, float3x3 rotationMatrix, float3 origin, quaternion rotation, float3 offset)
    {
        // Assigning default first satisfies the C# rule that a struct constructor assigns every
        // field, so every container starts unallocated and every number starts at zero.
        this = default(TransformBatchJob);
    }
    public void Execute()
    {
    }
    private void ApplyMatrix(float4x4 matrix)
    {
    }
    private Axis GetDominantAxis(float3 normal)
    {
        return default(Axis);
    }
    private float4 GetPlane(Axis axis, int index)
    {
        return default(float4);
    }
    private float2 Project(Axis axis, float3 origin)
    {
        return default(float2);
    }
}
public struct ShapeCollider
{
    public enum ColliderShape
    {
        /// <summary>
        /// None is zero, so a default ShapeCollider has no shape.
        /// </summary>
        None = 0,
        Box = 1,
        Sphere = 2
    }
    public static ShapeCollider Identity;
    public float3 position;
    public float3x3 rotationMatrix;
    public float3 size;
    public ColliderShape shape;
    public float3 center;
    public float3 margin;
    public ShapeCollider(float3 origin, quaternion rotation, float3 extents, ColliderShape colliderShape)
    {
        this = default(ShapeCollider);
    }
    public bool IsValid => default(bool);
    public float DistanceTo(float3 point, float tolerance)
    {
        return default(float);
    }
    public bool Contains(float3 point)
    {
        return default(bool);
    }
    public float3 Direction => default(float3);
    public void SetTransform(float3 newPosition, float3x3 newRotationMatrix, float scale)
    {
    }
    private void UpdateSize(float3 extents)
    {
    }
    public void Reset()
    {
    }
    /// <summary>
    /// C# requires all three out values to be assigned on every return path.
    /// </summary>
    public static void ExtractTransform(Transform transform, out float3 position, out float3x3 rotationMatrix, out float scale)
    {
        position = default(float3);
        rotationMatrix = default(float3x3);
        scale = 0f;
    }
}
[BurstCompile]
public struct CollisionJob : IJobFor
{
    /// <summary>
    /// The contact distance of 0.02 is ten times this skin width of 0.002.
    /// </summary>
    private const float SkinWidth = 0.002f;
    private const float ContactDistance = 0.02f;
    [ReadOnly] private NativeList<ShapeCollider> colliders;
    [ReadOnly] private NativeList<float3> positions;
    [ReadOnly] private NativeList<int> particleIndices;
    /// <summary>
    /// These arrays skip safety checks, so writes from different indexes of the parallel loop are
    /// not checked for overlap.
    /// </summary>
    [NativeDisableContainerSafetyRestriction] private NativeArray<int> cellStarts;
    [ReadOnly] private NativeList<CellIndex> cells;
    [ReadOnly] private int startIndex;
    [ReadOnly] private int count;
    [ReadOnly] private float radius;
    [ReadOnly] private float cellSize;
    [NativeDisableContainerSafetyRestriction] private NativeArray<bool> collided;
    [NativeDisableContainerSafetyRestriction] private NativeArray<bool> inside;
    [NativeDisableContainerSafetyRestriction] private NativeArray<float> distances;
    public CollisionJob(MeshBuffers meshBuffers, float scale, int startIndex, int count, NativeList<ShapeCollider> colliders, NativeArray<int> cellStarts, NativeList<CellIndex> cells, ScratchBuffers scratch)
    {
        this = default(CollisionJob);
    }
    /// <summary>
    /// Called once for each index in the range that the job is scheduled with.
    /// </summary>
    public void Execute(int index)
    {
    }
    private bool Overlaps(ShapeCollider first, ShapeCollider second)
    {
        return default(bool);
    }
    private bool TestCell(ShapeCollider collider, int x, int y, int z)
    {
        return default(bool);
    }
}
/// <summary>
/// Holds native arrays, so it must be disposed to free them.
/// </summary>
public class ContactBuffer : IDisposable
{
    public int RecordCount => default(int);
    public int Capacity => default(int);
    public NativeArray<Bounds2D> Records;
    public NativeArray<int> RecordIndices;
    public void Dispose()
    {
    }
    public void CopyRange(ContactBuffer source, int start, int count)
    {
    }
}
