/*
 * Declares only contracts for an entity-based object runtime: per-entity transform access, lookups
 * and a registry that convert between Unity.Entities.Entity, PackedHandle, EntityHandle2 and
 * LocalId, value sources, embodiment callbacks, payload writing, and a loader that opens sessions
 * from protobuf bytes. IWorldLoader.Open builds an IConnectionSession from a ByteString with an
 * IGuidMapper, objects are paired with handles through IObjectRegistry.Register, and later lookups
 * go by EntityHandle2 or LocalId. The InstantiationFlags bits describe the instantiation phases a
 * caller can select.
 */
using System;

/// <summary>
/// Every member is keyed by an Entity; setters take their values as in parameters, a read-only
/// reference, so large structs such as float4x4 are passed without a copy and cannot be changed by
/// the callee.
/// </summary>
public interface IEntityTransforms
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x60001BB")]
    void Release(Unity.Entities.Entity entity);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001BC")]
    void SetPosition(Unity.Entities.Entity entity, in Unity.Mathematics.float3 value);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001BD")]
    Unity.Mathematics.float3 GetPosition(Unity.Entities.Entity entity);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001BE")]
    void SetRotation(Unity.Entities.Entity entity, in Unity.Mathematics.quaternion value);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001BF")]
    Unity.Mathematics.quaternion GetRotation(Unity.Entities.Entity entity);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001C0")]
    void SetPose(Unity.Entities.Entity entity, in Unity.Mathematics.float3 position, in Unity.Mathematics.quaternion rotation);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001C1")]
    void GetPose(Unity.Entities.Entity entity, out Unity.Mathematics.float3 position, out Unity.Mathematics.quaternion rotation);

    /// <summary>
    /// RigidTransform holds only a rotation and a translation, so scale is not returned here and
    /// has to be read through GetScale.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x60001C2")]
    void GetPoseTransform(Unity.Entities.Entity entity, out Unity.Mathematics.RigidTransform transform);

    /// <summary>
    /// SetWorldPose has the same parameters as SetPose, so the compiler cannot catch a call to the
    /// wrong one; pick by name.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x60001C3")]
    void SetWorldPose(Unity.Entities.Entity entity, in Unity.Mathematics.float3 position, in Unity.Mathematics.quaternion rotation);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001C4")]
    void GetWorldPose(Unity.Entities.Entity entity, out Unity.Mathematics.RigidTransform transform);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001C5")]
    Unity.Mathematics.float3 GetScale(Unity.Entities.Entity entity);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001C6")]
    void SetScale(Unity.Entities.Entity entity, in Unity.Mathematics.float3 value);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001C7")]
    void SetRadius(Unity.Entities.Entity entity, float value);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001C8")]
    float GetRadius(Unity.Entities.Entity entity);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001C9")]
    void SetVelocity(Unity.Entities.Entity entity, in Unity.Mathematics.float3 value);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001CA")]
    Unity.Mathematics.float3 GetVelocity(Unity.Entities.Entity entity);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001CB")]
    void SetAcceleration(Unity.Entities.Entity entity, in Unity.Mathematics.float3 value);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001CC")]
    Unity.Mathematics.float3 GetAcceleration(Unity.Entities.Entity entity);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001CD")]
    void SetOrientation(Unity.Entities.Entity entity, in Unity.Mathematics.quaternion value);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001CE")]
    Unity.Mathematics.quaternion GetOrientation(Unity.Entities.Entity entity);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001CF")]
    Unity.Mathematics.float3 GetDirection(Unity.Entities.Entity entity);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001D0")]
    void SetDirection(Unity.Entities.Entity entity, in Unity.Mathematics.float3 value);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001D1")]
    void SetWeight(Unity.Entities.Entity entity, float value);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001D2")]
    float GetWeight(Unity.Entities.Entity entity);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001D3")]
    void SetOffset(Unity.Entities.Entity entity, in Unity.Mathematics.float3 value);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001D4")]
    Unity.Mathematics.float3 GetOffset(Unity.Entities.Entity entity);

    /// <summary>
    /// float4x4 is a value type, so the out parameter gives the caller its own matrix in both
    /// GetMatrix and GetMatrixCopy.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x60001D5")]
    void GetMatrix(Unity.Entities.Entity entity, out Unity.Mathematics.float4x4 matrix);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001D6")]
    void SetMatrix(Unity.Entities.Entity entity, in Unity.Mathematics.float4x4 matrix);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001D7")]
    void GetMatrixCopy(Unity.Entities.Entity entity, out Unity.Mathematics.float4x4 matrix);

    /// <summary>
    /// Follows the Try pattern: the bool says whether a UnityEngine.Transform was found, and the
    /// out value should be used only when it is true.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x60001D8")]
    bool TryGetTransform(Unity.Entities.Entity entity, out UnityEngine.Transform transform);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60001D9")]
    void Reset(Unity.Entities.Entity entity);

    /// <summary>
    /// The three Entity parameters share one type, so swapping first and second still compiles;
    /// argument order must be checked by hand.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x60001DA")]
    void Link(Unity.Entities.Entity entity, Unity.Entities.Entity first, Unity.Entities.Entity second);
}

/// <summary>
/// Inherits IEntityQuery and maps an Entity to a PackedHandle, which other calls here then take as
/// the key.
/// </summary>
public interface IObjectLookup : IEntityQuery
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x600040F")]
    PackedHandle GetObjectHandle(Unity.Entities.Entity entity);

    /// <summary>
    /// NativeArray is a struct over native memory, so writes into either array's elements reach the
    /// caller even though the arrays are passed by value; the caller allocates and disposes both.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000410")]
    void FillRecords(Unity.Collections.NativeArray<PackedHandle> handles, Unity.Collections.NativeArray<BoundsComponent> bounds);

    /// <summary>
    /// Removes by PackedHandle, whereas IObjectRegistry.Unregister removes by the IEmbodiable
    /// instance.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000411")]
    void Unregister(PackedHandle handle);

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000412")]
    bool TryGetCollider(PackedHandle handle, out UnityEngine.Collider collider);
}

/// <summary>
/// IDisposable, so the owner must call Dispose when done with the registry.
/// </summary>
public interface IObjectRegistry : IDisposable
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x17000126")]
    ChangeListener Objects { [Il2CppDummyDll.TokenAttribute(Token = "0x60003C8")]get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003C9")]
    BelriTro.Components.ObjectType GetObjectType(EntityHandle2 id);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003CA")]
    BelriTro.Components.ObjectPrefabType GetPrefabType(EntityHandle2 id);

    /// <summary>
    /// Pairs a PackedHandle with an object; TryGetObject later finds it by EntityHandle2, and
    /// GetKey and GetWorld convert between the two handle kinds.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x60003CB")]
    void Register(PackedHandle handle, IEmbodiable obj);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003CC")]
    ObjectRef GetReference(EntityHandle2 id, [System.Runtime.InteropServices.Optional] object context);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003CD")]
    bool TryGetObject(EntityHandle2 id, out IEmbodiable obj);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003CE")]
    void Unregister(IEmbodiable obj);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003CF")]
    bool TryGetTransform(EntityHandle2 id, out UnityEngine.Transform transform);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003D0")]
    bool Contains(EntityHandle2 id);

    /// <summary>
    /// value is typed object, so a struct argument is boxed on each call; TryUpdateProperty has the
    /// same signature, and both report through their bool whether the property was taken.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x60003D1")]
    bool TrySetProperty(BelriTro.ObjectModel.LocalId id, object value);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003D2")]
    bool TryUpdateProperty(BelriTro.ObjectModel.LocalId id, object value);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003D3")]
    EntityHandle2 GetKey(PackedHandle handle);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003D4")]
    PackedHandle GetWorld(EntityHandle2 id);

    /// <summary>
    /// The Allocator argument picks the Unity native-memory lifetime for the result, so the caller
    /// chooses Temp, TempJob or Persistent to match how long it keeps the buffer.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x60003D5")]
    LocalIdBuffer GetKeys(Unity.Collections.NativeArray<PackedHandle> handles, Unity.Collections.Allocator allocator);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003D6")]
    LocalIdBuffer GetKeyedEntries(Unity.Collections.NativeArray<PackedHandle> handles, Unity.Collections.NativeArray<ObjectEntry> entries, Unity.Collections.Allocator allocator);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003D7")]
    ObjectRef GetPrefabReference(BelriTro.Components.ObjectPrefabType prefabType, bool option);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003D8")]
    ObjectRef GetPrefabReferenceOf(BelriTro.Components.ObjectPrefabType prefabType);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003D9")]
    ObjectRef FindPrefabReference(BelriTro.Components.ObjectPrefabType prefabType);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003DA")]
    ObjectRef GetPrefabEntry(PackedHandle handle, BelriTro.Components.ObjectPrefabType prefabType);

    /// <summary>
    /// CreateQuery returns an ObjectQuery from the registry, separate from the IEntityQuery that
    /// IObjectLookup inherits.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x60003DB")]
    ObjectQuery CreateQuery();

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003DC")]
    EntityHandle GetSnapshot();

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003DD")]
    ShapeHandle GetPrimitiveMesh(BelriTro.Components.PrimitiveShapeType shapeType);

    /// <summary>
    /// Takes a LocalIdBuffer such as the ones GetKeys, GetKeyedEntries and CopyKeys return.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x60003DE")]
    void DestroyKeys(LocalIdBuffer ids);

    /// <summary>
    /// Activate, Deactivate, IsActive and Destroy all take an EntityHandle2, the same id kind used
    /// by TryGetObject and Contains.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x60003DF")]
    void Activate(EntityHandle2 id);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003E0")]
    void Deactivate(EntityHandle2 id);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003E1")]
    void Destroy(EntityHandle2 id);

    /// <summary>
    /// Copies into a new buffer with its own allocator, so the copy can outlive the source when a
    /// longer lifetime is chosen.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x60003E2")]
    LocalIdBuffer CopyKeys(LocalIdBuffer source, Unity.Collections.Allocator allocator);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003E3")]
    bool IsActive(EntityHandle2 id);

    /// <summary>
    /// Overloads resolve by argument type: an Entity or an EntityHandle2 both yield a LocalId, and
    /// GetHandle maps a LocalId back to an EntityHandle2.
    /// </summary>
    BelriTro.ObjectModel.LocalId GetLocalId(Unity.Entities.Entity entity);

    BelriTro.ObjectModel.LocalId GetLocalId(EntityHandle2 id);

    EntityHandle2 GetHandle(BelriTro.ObjectModel.LocalId id);

    /// <summary>
    /// The entities under the ids, in a new Temp array the caller disposes.
    /// </summary>
    Unity.Collections.NativeArray<Unity.Entities.Entity> GetEntities(Unity.Collections.NativeArray<BelriTro.ObjectModel.LocalId> ids);
}

/// <summary>
/// ReadOnlyMemory can be stored in a field where ReadOnlySpan cannot, so a slot can hold a payload
/// and later hand its .Span to IPayloadWriter.WritePayload.
/// </summary>
public struct PayloadSlot
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x40000A0")]
    public MessageBlock Key;

    [Il2CppDummyDll.TokenAttribute(Token = "0x40000A1")]
    public ReadOnlyMemory<byte> Payload;
}

/// <summary>
/// Entities arrive in a NativeListAsync for both ScheduleEntities and ExecuteEntities, while the
/// bool on ExecuteEntities lets the caller ask for immediate execution.
/// </summary>
public interface IEntityBatchJob
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x60000DD")]
    void ScheduleEntities(Unity.Entities.NativeListAsync<Unity.Entities.Entity> entities);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60000DE")]
    void Apply(ObjectUpdate update);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60000DF")]
    void ExecuteEntities(Unity.Entities.NativeListAsync<Unity.Entities.Entity> entities, bool immediate);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60000E0")]
    void Complete();
}

/// <summary>
/// ValueChanged passes the old and the new ObjectRef, and CurrentValue has a setter, so subscribers
/// can see a value that was assigned from outside.
/// </summary>
public interface IValueSource
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x1400000B")]
    event ValueChangedHandler ValueChanged;

    [Il2CppDummyDll.TokenAttribute(Token = "0x17000127")]
    bool IsReady { [Il2CppDummyDll.TokenAttribute(Token = "0x60003F6")]get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x17000128")]
    EntityHandle2 CurrentKey { [Il2CppDummyDll.TokenAttribute(Token = "0x60003F7")]get; [Il2CppDummyDll.TokenAttribute(Token = "0x60003F8")]set; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x17000129")]
    ObjectRef CurrentValue { [Il2CppDummyDll.TokenAttribute(Token = "0x60003F9")]get; [Il2CppDummyDll.TokenAttribute(Token = "0x60003FA")]set; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x1700012A")]
    ObjectRef DefaultValue { [Il2CppDummyDll.TokenAttribute(Token = "0x60003FB")]get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003FC")]
    EntityHandle2 Combine(EntityHandle2 left, EntityHandle2 right);

    /// <summary>
    /// Try form of Combine: the out result should be read only when the bool is true.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x60003FD")]
    bool TryResolve(EntityHandle2 left, EntityHandle2 right, out EntityHandle2 result);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003FE")]
    void Refresh();

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003FF")]
    void ResetValues();

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000400")]
    bool HasKey(EntityHandle2 key);
}

/// <summary>
/// Enumerates CollectionItem values; GetItemKey turns an ArchetypeKey into the Priority that the
/// indexer takes.
/// </summary>
public interface IItemCollection : System.Collections.Generic.IEnumerable<CollectionItem>, System.Collections.IEnumerable
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x170000C0")]
    int Count { [Il2CppDummyDll.TokenAttribute(Token = "0x600029C")]get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x170000C1")]
    CollectionItem this[Priority key] { [Il2CppDummyDll.TokenAttribute(Token = "0x600029D")]get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600029E")]
    CollectionItem GetItem(ArchetypeKey archetype);

    [Il2CppDummyDll.TokenAttribute(Token = "0x600029F")]
    Priority GetItemKey(ArchetypeKey archetype);
}

/// <summary>
/// Extends IActivatableObject; OnEmbody receives the host and the id, and OnDisembody carries a
/// destroyed flag so an implementer can tell destruction apart from other disembodiment.
/// </summary>
public interface IEmbodiable : IActivatableObject
{
    /// <summary>
    /// The event passes the object itself, so one handler can serve many objects.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x14000005")]
    event Action<IEmbodiable> EmbodimentChanged;

    [Il2CppDummyDll.TokenAttribute(Token = "0x17000042")]
    ObjectRef Owner { [Il2CppDummyDll.TokenAttribute(Token = "0x60000CB")]get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x17000043")]
    ObjectLifecycleState Role { [Il2CppDummyDll.TokenAttribute(Token = "0x60000CC")]get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x17000044")]
    bool IsEmbodied { [Il2CppDummyDll.TokenAttribute(Token = "0x60000CD")]get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x17000045")]
    UnityEngine.GameObject ViewObject { [Il2CppDummyDll.TokenAttribute(Token = "0x60000CE")]get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x60000CF")]
    void OnEmbody(ISystemHost host, EntityHandle2 id);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60000D0")]
    void OnPreDisembody();

    [Il2CppDummyDll.TokenAttribute(Token = "0x60000D1")]
    void OnDisembody(bool destroyed);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60000D2")]
    void NotifyInitialized();
}

/// <summary>
/// internal, so only code in the same assembly can implement or subscribe to it.
/// </summary>
internal interface IInstanceEvents
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x1400000A")]
    event IValueOperations.ThreeArgCallback ObjectEvent;
}

public interface IVersioned
{
    /// <summary>
    /// uint, so the version is never negative.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x17000134")]
    uint Version { [Il2CppDummyDll.TokenAttribute(Token = "0x6000431")]get; }
}

public interface IComponentReader
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000036")]
    bool TryGetComponent(PackedHandle handle, Priority priority);

    /// <summary>
    /// Span is a stack-only ref struct, so an implementer cannot keep the priorities after the call
    /// returns and must copy them if it needs them later.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000037")]
    void SetComponents(PackedHandle handle, Span<Priority> priorities, bool overwrite);

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000038")]
    void Prepare(Unity.Collections.NativeArray<PackedHandle> handles);

    [Il2CppDummyDll.TokenAttribute(Token = "0x1700000A")]
    ComponentStore Store { [Il2CppDummyDll.TokenAttribute(Token = "0x6000039")]get; }
}

public interface IPayloadWriter
{
    /// <summary>
    /// ReadOnlySpan cannot be stored, so the payload has to be consumed or copied before
    /// WritePayload returns.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000432")]
    void WritePayload(MessageBlock key, System.ReadOnlySpan<byte> payload);
}

public interface IGuidMapper
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x600041D")]
    bool TryMapGuid(System.Guid source, out System.Guid mapped);
}

/// <summary>
/// Inherits IObjectSession and IDisposable, so a session from IWorldLoader.Open must be disposed by
/// whoever holds it.
/// </summary>
public interface IConnectionSession : IObjectSession, IDisposable
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x1700012D")]
    IGuidMapper GuidMapper { [Il2CppDummyDll.TokenAttribute(Token = "0x600041A")]get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600041B")]
    void Connect();

    [Il2CppDummyDll.TokenAttribute(Token = "0x600041C")]
    void Disconnect();
}

public interface IActiveStateSetter
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x60002AC")]
    void SetObjectActive(EntityHandle2 id, bool value);
}

public enum GraphScope
{
    /// <summary>
    /// With no explicit values, World is 0 and Subgraph is 1.
    /// </summary>
    World, Subgraph
}

/// <summary>
/// Carries both the old and the new ComponentState, so a handler can react to the transition and
/// not only the end state.
/// </summary>
public delegate void ObjectComponentChanged(EntityHandle2 id, Priority key, ComponentState oldState, ComponentState newState);

public interface IStateHolder
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x17000070")]
    DetachRequest State { [Il2CppDummyDll.TokenAttribute(Token = "0x6000133")]get; [Il2CppDummyDll.TokenAttribute(Token = "0x6000134")]set; }
}

/// <summary>
/// Each phase takes its own bit, so phases combine with bitwise OR and are tested with HasFlag or a
/// mask.
/// </summary>
[Flags]
public enum InstantiationFlags : int
{
    ParseProtobuf = 1,
    NotifyEnabled = 2,
    PreInstantiate = 4,
    BulkInstantiate = 8,
    PostInstantiate = 16,
    NotifyInstantiated = 32,
    DisposeProtobuf = 64,
    NotifyCompleted = 128,
    /// <summary>
    /// 255 is 1+2+4+8+16+32+64+128, every phase bit set.
    /// </summary>
    WorldPhasesMaster = 255,
    /// <summary>
    /// 247 is 255 minus 8, so every phase except BulkInstantiate.
    /// </summary>
    WorldPhasesClient = 247,
    /// <summary>
    /// Same value as WorldPhasesMaster, so Enum.ToString or GetName on 255 may return either name.
    /// </summary>
    AdditivePhases = 255
}

/// <summary>
/// Parameter names start with capitals, unlike the other delegates here; the order is old value,
/// then new value.
/// </summary>
public delegate void ValueChangedHandler(ObjectRef OldValue, ObjectRef NewValue);

public interface IWorldLoader : IDisposable
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x170000C9")]
    bool IsLoaded { [Il2CppDummyDll.TokenAttribute(Token = "0x60002C3")]get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x170000CA")]
    bool IsEnabled { [Il2CppDummyDll.TokenAttribute(Token = "0x60002C4")]get; [Il2CppDummyDll.TokenAttribute(Token = "0x60002C5")]set; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x170000CB")]
    IObjectSession Connection { [Il2CppDummyDll.TokenAttribute(Token = "0x60002C6")]get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x60002C7")]
    void Initialize(bool force);

    /// <summary>
    /// Returns a Task, so the caller must await it or check it for faults.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x60002C8")]
    System.Threading.Tasks.Task InitializeAsync(bool force);

    /// <summary>
    /// CreateBatch takes no ids, while CreateBatchFor limits the batch to the given ids and
    /// LoadOptions.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x60002C9")]
    ISessionProvider CreateBatch();

    [Il2CppDummyDll.TokenAttribute(Token = "0x60002CA")]
    ISessionProvider CreateBatchFor(System.Collections.Generic.IEnumerable<EntityHandle2> ids, in LoadOptions options);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60002CB")]
    ObjectDescriptor ParseDescriptor(Google.Protobuf.ByteString data);

    /// <summary>
    /// notify defaults to true; a default value is compiled into each call site, so changing it
    /// affects only code that is rebuilt.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x60002CC")]
    IConnectionSession Open(Google.Protobuf.ByteString data, EntityHandle2 root, in LoadOptions options, IGuidMapper guidMapper, bool notify = true);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60002CD")]
    void Close();

    [Il2CppDummyDll.TokenAttribute(Token = "0x60002CE")]
    void Flush(bool force);

    [Il2CppDummyDll.TokenAttribute(Token = "0x60002CF")]
    GameObjectBatch BuildMetadata(System.Collections.Generic.IEnumerable<ObjectSource> sources);
}
