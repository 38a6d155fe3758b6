/*
 * Gathers plain data types for the entity layer, none of which hold logic or shared state.
 * Unmanaged structs implement IComponentData, ISystemStateComponentData or IBufferElementData.
 * Managed class components can hold lists and Unity objects. Enums mark numeric limits, versions,
 * categories and policies, and two interfaces extend IDisposable.
 */
using System.Collections.Generic;
using Unity.Entities;
using UnityEngine;

/// <summary>
/// As a class implementing IComponentData, this is a managed component. It can therefore hold
/// references such as List, GameObject, Light and Collider, which struct components cannot.
/// </summary>
public class DataModel : IComponentData
{
    public class WrapperData
    {
        public TransformData Point;
    }

    public BelriTro.Components.SerializableGuid Id;
    public List<int> Indices;
    public List<TransformData> Points;
    public List<WrapperData> Children;
    public GameObject Prefab;
    public Light Spotlight;
    public Collider HitCollider;
    public string Label;

    /// <summary>
    /// The struct holds its LinkedIds list by reference. Copying a TransformData, for example into
    /// WrapperData.Point, leaves both copies sharing one list.
    /// </summary>
    public struct TransformData
    {
        public Vector3 Position;
        public List<BelriTro.Components.SerializableGuid> LinkedIds;
    }
}

/// <summary>
/// System state components stay on an entity after the entity is destroyed, until they are removed
/// explicitly.
/// </summary>
public struct RespawnCountData : ISystemStateComponentData
{
    public int Remaining;
}

/// <summary>
/// The values are multiples of 1000 but are declared out of numeric order: Prop at 5000 follows
/// Other at 6000.
/// </summary>
internal enum ObjectCategory
{
    Container = 1000,
    Gizmo = 4000,
    Primitive = 2000,
    Spline = 3000,
    Other = 6000,
    Prop = 5000,
    GameObject = 7000,
    Player = 8000
}

public struct ManagedHandleData : ISystemStateComponentData
{
    public System.Runtime.InteropServices.GCHandle Handle;
}

/// <summary>
/// Each range enum sets MinValue and MaxValue to the limits of its underlying type, for example 0
/// and 255 for byte.
/// </summary>
public enum ByteRange : byte
{
    MinValue = 0,
    MaxValue = 255
}

public interface IToggleDisposable : System.IDisposable
{
    void SetEnabled(bool enabled);
}

public enum UIntRange : uint
{
    MinValue = 0u,
    MaxValue = 4294967295u
}

public enum SByteRange : sbyte
{
    MinValue = -128,
    MaxValue = 127
}

public enum ULongRange : ulong
{
    MinValue = 0ul,
    MaxValue = 18446744073709551615ul
}

public struct WeightData2 : IComponentData
{
    public float Weight;
}

public enum VersionNumber : uint
{
    VERSION_0 = 0u,
    /// <summary>
    /// Two names share the value 0, so converting 0 back to a name may give either one; CURRENT is
    /// 1.
    /// </summary>
    DEFORMABLE_SCALE_REMOVED_FROM_SPLINES = 0u,
    CURRENT = 1u
}

public struct OffsetData : IComponentData
{
    public Unity.Mathematics.float3 Offset;
}

public enum PolicyTarget
{
    SupportsRotation = 0,
    SupportsDeformation = 1,
    SupportsScaling = 2,
    SupportsMirroring = 3,
    SupportsCloning = 4,
    SupportsRecoloring = 5,
    CanDestroy = 6,
    CanSaveIntoInventions = 7,
    SupportsRespawn = 8,
    SupportsMerging = 9,
    SupportsSplitting = 10,
    SupportsKeys = 11,
    CanEditWithMakerPen = 12,
    DEPRECATED_IsGrabbable = 13,
    /// <summary>
    /// COUNT equals the number of entries before it, 0 through 13, deprecated entry included.
    /// </summary>
    COUNT = 14
}

public class PrefabInstanceData : IComponentData
{
    public int Priority;
    /// <summary>
    /// NonSerialized keeps RuntimeId out of any serializer that honors the attribute, while
    /// Priority and Prefab are not excluded.
    /// </summary>
    [System.NonSerialized] public int RuntimeId;
    public GameObject Prefab;
}

/// <summary>
/// A capacity of 1 stores one element inline in the chunk; any further elements move to a separate
/// allocation.
/// </summary>
[Unity.Entities.InternalBufferCapacity(1)]
public struct EntityLinkBuffer : IBufferElementData
{
    public Entity Target;
}

public struct RigidbodyLockData : IComponentData
{
    public UnityEngine.RigidbodyConstraints Constraints;
}

public enum InteractionLevel : byte
{
    Off = 0,
    Limited = 1,
    Full = 2
}

public struct ParentEntityData : ISystemStateComponentData
{
    public Entity Parent;
}

public interface ObjectReference : System.IDisposable
{
    void Connect(ObjectKind source, ObjectKind target);
    void Begin();
    void Flush();
    void SetPaused(bool paused);
    bool IsReady();
    void Finish();
}

public struct DirectionData : IComponentData
{
    public Unity.Mathematics.float3 Direction;
}

public interface IEntityBufferElement
{
    Entity Entity { get; set; }
}

public enum ShortRange : short
{
    MinValue = -32768,
    MaxValue = 32767
}

public struct LabelData : IComponentData
{
    public Unity.Collections.FixedString32Bytes Key;
}

public enum IntRange : int
{
    MinValue = -2147483648,
    MaxValue = 2147483647
}

public struct PendingEntry
{
    public Entity Entity;
    public int CellX;
    public int CellY;
    public int StartIndex;
    public int Count;
}
