/*
 * Places particle positions into shared mesh buffers, computes signed distances to oriented boxes
 * and spheres, and flags particles that touch or sit inside those colliders. TransformBatchJob
 * moves a range of simulation positions about an origin into the mesh position buffer, rotating
 * normals in place and giving each vertex a planar UV. CollisionJob reads positions from the same
 * mesh buffer, so it sees placed points only after the transform job has run. For each particle it
 * keeps the colliders that reach the particle's grid cell and writes a contact flag, an inside
 * flag and the nearest distance. ContactBuffer owns two persistent native arrays and can replace
 * them with a copied slice of another buffer.
 */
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
    /// Names the dominant component of a normal, which chooses the plane that Project keeps.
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
    /// <summary>
    /// The constructor leaves this list uncreated, so Execute appends nothing unless a caller sets
    /// it after construction; when set, points are appended in index order.
    /// </summary>
    public NativeList<float3> OutputPositions;
    [ReadOnly] private ParticleState particleState;
    [ReadOnly] private int startIndex;
    [ReadOnly] private int endIndex;
    /// <summary>
    /// Safety checks are off for these mesh buffers, so the ranges given to each job are all that
    /// keeps writers to the same indices apart.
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
    /// <summary>
    /// The range covers every particle, measured from the particle state's position; for example, a
    /// transform scale of 2 and a radius of 0.5 give a factor of 1.
    /// </summary>
    public static TransformBatchJob CreateFromTransform(SimulationData simulation, ParticleState particleState, MeshBuffers meshBuffers, float radius, Transform transform)
    {
        // Places every particle of the simulation by the transform, scaled by the radius.
        ShapeCollider.ExtractTransform(transform, out float3 position, out float3x3 rotationMatrix, out float scale);
        return new TransformBatchJob(simulation, particleState, meshBuffers, 0, simulation.ParticleCount, scale * radius, position, rotationMatrix, particleState.Position, transform.rotation, float3.zero);
    }
    /// <summary>
    /// Only the x component of each lossy scale is read. Example: target at (10,0,0) with scale 2
    /// and no rotation, source at (14,0,0) with scale 1, gives position (2,0,0) and scale 0.5.
    /// </summary>
    public static TransformBatchJob CreatePaired(SimulationData simulation, Transform sourceTransform, ParticleState particleState, Transform targetTransform, MeshBuffers meshBuffers, int startIndex, int endIndex)
    {
        // Places the range as the source transform does, expressed in the target transform's space.
        Quaternion toTarget = Quaternion.Inverse(targetTransform.rotation);
        Quaternion rotation = toTarget * sourceTransform.rotation;
        float targetScale = targetTransform.lossyScale.x;
        // The offset is first turned into the target's frame, then divided by its scale, so the
        // result is in target-local units.
        Vector3 position = toTarget * (sourceTransform.position - targetTransform.position) * (1f / targetScale);
        return new TransformBatchJob(simulation, particleState, meshBuffers, startIndex, endIndex, sourceTransform.lossyScale.x / targetScale, position, new float3x3(rotation), particleState.Position, rotation, float3.zero);
    }
    /// <summary>
    /// Starting from default zeroes every field not set here, including OutputPositions, which is
    /// then uncreated.
    /// </summary>
    public TransformBatchJob(SimulationData simulation, ParticleState particleState, MeshBuffers meshBuffers, int startIndex, int endIndex, float scale, float3 position, float3x3 rotationMatrix, float3 origin, quaternion rotation, float3 offset)
    {
        this = default(TransformBatchJob);
        this.sourcePositions = simulation.Positions;
        this.particleState = particleState;
        this.startIndex = startIndex;
        this.endIndex = endIndex;
        this.tempPositions = meshBuffers.Positions;
        this.tempNormals = meshBuffers.Normals;
        this.tempTangents = meshBuffers.Tangents;
        this.tempUvs = meshBuffers.UVs;
        this.tempIndices = meshBuffers.Indices;
        this.scale = scale;
        this.position = position;
        this.rotationMatrix = rotationMatrix;
        this.origin = origin;
        this.rotation = rotation;
        this.offset = offset;
    }
    /// <summary>
    /// Moves each source position of the range about the origin (scaled, rotated, then placed at the
    /// position plus the offset) into the mesh buffers, turns its normal by the rotation, and gives
    /// it a planar UV on the plane across the normal's dominant axis.
    /// </summary>
    public void Execute()
    {
        for (int i = this.startIndex; i < this.endIndex; i++)
        {
            // Example: origin (1,0,0), source (2,0,0), scale 2, identity rotation, position
            // (0,1,0) and zero offset give (2,1,0).
            float3 point = math.mul(this.rotationMatrix, (this.sourcePositions[i] - this.origin) * this.scale) + this.position + this.offset;
            this.tempPositions[i] = point;
            if (this.OutputPositions.IsCreated)
            {
                this.OutputPositions.Add(point);
            }
            // Normals are rotated in place and never scaled, so running the job twice over the
            // same range rotates them twice.
            float3 normal = math.mul(this.rotation, this.tempNormals[i]);
            this.tempNormals[i] = normal;
            // The axis comes from the rotated normal, so the UV follows the placed surface.
            this.tempUvs[i] = this.Project(this.GetDominantAxis(normal), point);
        }
    }
    private void ApplyMatrix(float4x4 matrix)
    {
    }
    /// <summary>
    /// Ties go to X, then Y; for example (0.7,0.7,0) gives X, and a zero normal also gives X.
    /// </summary>
    private Axis GetDominantAxis(float3 normal)
    {
        float x = math.abs(normal.x);
        float y = math.abs(normal.y);
        float z = math.abs(normal.z);
        return x >= y && x >= z ? Axis.X : y >= z ? Axis.Y : Axis.Z;
    }
    private float4 GetPlane(Axis axis, int index)
    {
        return default(float4);
    }
    /// <summary>
    /// Drops the dominant coordinate of the placed point: X keeps (z,y), Y keeps (x,z), and Z keeps
    /// (x,y).
    /// </summary>
    private float2 Project(Axis axis, float3 origin)
    {
        switch (axis)
        {
            case Axis.X:
                return new float2(origin.z, origin.y);
            case Axis.Y:
                return new float2(origin.x, origin.z);
            default:
                return new float2(origin.x, origin.y);
        }
    }
}
/// <summary>
/// position holds the offset given at construction, center the placed centre, and margin the
/// unscaled extents that size is rebuilt from.
/// </summary>
public struct ShapeCollider
{
    public enum ColliderShape
    {
        None = 0,
        Box = 1,
        Sphere = 2
    }
    /// <summary>
    /// A default value whose shape is None, so IsValid is false and DistanceTo returns
    /// float.MaxValue.
    /// </summary>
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
        this.position = origin;
        this.center = origin;
        this.rotationMatrix = new float3x3(rotation);
        this.shape = colliderShape;
        this.UpdateSize(extents);
    }
    public bool IsValid => this.shape != ColliderShape.None;
    /// <summary>
    /// Signed distance from the point to the surface (negative inside), less the tolerance. A box's
    /// size holds its half extents; a sphere's radius is size.x.
    /// </summary>
    public float DistanceTo(float3 point, float tolerance)
    {
        float3 d = point - this.center;
        // Dotting with the matrix columns multiplies by its transpose, which undoes a pure
        // rotation and yields collider-local coordinates.
        float3 local = new float3(math.dot(d, this.rotationMatrix.c0), math.dot(d, this.rotationMatrix.c1), math.dot(d, this.rotationMatrix.c2));
        switch (this.shape)
        {
            case ColliderShape.Box:
                // Box distance: with half extents (1,1,1), point (2,0,0) gives q = (1,-1,-1) and
                // distance 1, while point (0.5,0,0) gives q = (-0.5,-1,-1) and distance -0.5,
                // before the tolerance is subtracted.
                float qx = math.abs(local.x) - this.size.x;
                float qy = math.abs(local.y) - this.size.y;
                float qz = math.abs(local.z) - this.size.z;
                float outside = math.length(new float3(math.max(qx, 0f), math.max(qy, 0f), math.max(qz, 0f)));
                return outside + math.min(math.max(qx, math.max(qy, qz)), 0f) - tolerance;
            case ColliderShape.Sphere:
                return math.length(local) - this.size.x - tolerance;
            default:
                // Shape None is infinitely far, so it is never contained and never touched.
                return float.MaxValue;
        }
    }
    public bool Contains(float3 point)
    {
        // A point exactly on the surface counts as contained.
        return this.DistanceTo(point, 0f) <= 0f;
    }
    /// <summary>
    /// The local z axis of the collider.
    /// </summary>
    public float3 Direction => this.rotationMatrix.c2;
    /// <summary>
    /// Places the collider at the pose, its extents scaled from those it was made with.
    /// </summary>
    public void SetTransform(float3 newPosition, float3x3 newRotationMatrix, float scale)
    {
        // The stored position acts as a local offset. Example: position (0,0,1), identity
        // rotation, scale 2 and newPosition (5,0,0) give centre (5,0,2), and margin (1,1,1) gives
        // size (2,2,2); because size is rebuilt from margin, repeated calls do not compound.
        this.center = newPosition + math.mul(newRotationMatrix, this.position * scale);
        this.rotationMatrix = newRotationMatrix;
        this.size = this.margin * scale;
    }
    private void UpdateSize(float3 extents)
    {
        this.margin = extents;
        this.size = extents;
    }
    public void Reset()
    {
        // Returns to the constructed centre and extents but with an identity rotation, whatever
        // rotation was given at construction.
        this.center = this.position;
        this.rotationMatrix = float3x3.identity;
        this.size = this.margin;
    }
    public static void ExtractTransform(Transform transform, out float3 position, out float3x3 rotationMatrix, out float scale)
    {
        position = transform.position;
        rotationMatrix = new float3x3(transform.rotation);
        // Only the x component of the lossy scale is used.
        scale = transform.lossyScale.x;
    }
}
[BurstCompile]
public struct CollisionJob : IJobFor
{
    /// <summary>
    /// A particle's centre within SkinWidth of a surface counts as inside; its surface within
    /// ContactDistance counts as a hit.
    /// </summary>
    private const float SkinWidth = 0.002f;
    private const float ContactDistance = 0.02f;
    [ReadOnly] private NativeList<ShapeCollider> colliders;
    [ReadOnly] private NativeList<float3> positions;
    [ReadOnly] private NativeList<int> particleIndices;
    [NativeDisableContainerSafetyRestriction] private NativeArray<int> cellStarts;
    [ReadOnly] private NativeList<CellIndex> cells;
    [ReadOnly] private int startIndex;
    [ReadOnly] private int count;
    [ReadOnly] private float radius;
    [ReadOnly] private float cellSize;
    [NativeDisableContainerSafetyRestriction] private NativeArray<bool> collided;
    [NativeDisableContainerSafetyRestriction] private NativeArray<bool> inside;
    [NativeDisableContainerSafetyRestriction] private NativeArray<float> distances;
    /// <summary>
    /// The radius is half the scale and cells are one scale wide; scale 0.1 gives radius 0.05 and
    /// 0.1-unit cells.
    /// </summary>
    public CollisionJob(MeshBuffers meshBuffers, float scale, int startIndex, int count, NativeList<ShapeCollider> colliders, NativeArray<int> cellStarts, NativeList<CellIndex> cells, ScratchBuffers scratch)
    {
        this = default(CollisionJob);
        this.colliders = colliders;
        this.positions = meshBuffers.Positions;
        this.cellStarts = cellStarts;
        this.cells = cells;
        this.startIndex = startIndex;
        this.count = count;
        this.radius = scale * 0.5f;
        this.cellSize = scale;
        this.collided = scratch.Collided;
        this.inside = scratch.Inside;
        this.distances = scratch.Distances;
    }
    /// <summary>
    /// Called once for each index in the range that the job is scheduled with.
    /// Tests particle startIndex + index against the colliders that reach its grid cell: it collided
    /// when a collider lies within the contact distance of its surface, and is inside when its centre
    /// is in one.
    /// </summary>
    public void Execute(int index)
    {
        float3 point = this.positions[this.startIndex + index];
        // Floor sends negative coordinates to the lower cell: -0.05 / 0.1 = -0.5, which gives cell
        // -1.
        int x = (int)math.floor(point.x / this.cellSize);
        int y = (int)math.floor(point.y / this.cellSize);
        int z = (int)math.floor(point.z / this.cellSize);
        // If no collider reaches the cell, the outputs stay MaxValue, false and false.
        float nearest = float.MaxValue;
        bool hit = false;
        bool isInside = false;
        for (int i = 0; i < this.colliders.Length; i++)
        {
            ShapeCollider collider = this.colliders[i];
            if (!this.TestCell(collider, x, y, z))
            {
                continue;
            }
            // Passing the particle radius as tolerance measures from the particle's surface rather
            // than its centre.
            float distance = collider.DistanceTo(point, this.radius);
            nearest = math.min(nearest, distance);
            hit |= distance <= ContactDistance;
            isInside |= collider.DistanceTo(point, 0f) <= SkinWidth;
        }
        // Outputs are indexed relative to the range, not by startIndex + index.
        this.collided[index] = hit;
        this.inside[index] = isInside;
        this.distances[index] = nearest;
    }
    private bool Overlaps(ShapeCollider first, ShapeCollider second)
    {
        return math.length(first.center - second.center) <= math.length(first.size) + math.length(second.size);
    }
    /// <summary>
    /// Whether the collider reaches the grid cell (within its half diagonal and the contact distance).
    /// </summary>
    private bool TestCell(ShapeCollider collider, int x, int y, int z)
    {
        // Example: cellSize 0.1 and cell (1,2,3) give centre (0.15,0.25,0.35) and a reach of about
        // 0.0866 beyond the collider.
        float3 cellCenter = new float3(x + 0.5f, y + 0.5f, z + 0.5f) * this.cellSize;
        return collider.DistanceTo(cellCenter, this.cellSize * 0.8660254f) <= ContactDistance;
    }
}
public class ContactBuffer : IDisposable
{
    /// <summary>
    /// After CopyRange both counts equal the copied count.
    /// </summary>
    public int RecordCount => this.RecordIndices.Length;
    public int Capacity => this.Records.Length;
    public NativeArray<Bounds2D> Records;
    public NativeArray<int> RecordIndices;
    public void Dispose()
    {
        this.Records.Dispose();
        this.RecordIndices.Dispose();
    }
    /// <summary>
    /// Replaces this buffer's records by the source's records start to start + count - 1.
    /// </summary>
    public void CopyRange(ContactBuffer source, int start, int count)
    {
        // The current arrays are freed first, so the source must be a different buffer, or its
        // arrays would be gone before the copy.
        this.Dispose();
        // Copies use the persistent allocator, so this buffer owns them until Dispose is called.
        this.Records = new NativeArray<Bounds2D>(source.Records.GetSubArray(start, count), Allocator.Persistent);
        this.RecordIndices = new NativeArray<int>(source.RecordIndices.GetSubArray(start, count), Allocator.Persistent);
    }
}
