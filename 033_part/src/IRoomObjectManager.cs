/*
 * Disposable contract for managing a room's objects: spawning from prefab keys or ObjectSource
 * values, destroying, releasing, showing, attaching and tagging GameObjects, and loading or saving
 * the room through Tasks. State is read through flags such as IsInitialized, IsLoading and
 * IsConnected, while IsSyncEnabled and IsPaused are write-only switches. Incoming messages arrive
 * through three object-typed handlers: OnStateMessage, OnSyncMessage and OnPayloadReceived.
 * Several lookups follow the Try pattern and return their data through out parameters.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Il2CppDummyDll;
using Unity.Collections;
using UnityEngine;
using BelriTro.Components;
using BelriTro.ObjectModel;

[Token(Token = "0x200002D")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x82500", Offset = "0x81900")]
public interface IRoomObjectManager : IDisposable
{
    [Token(Token = "0x6000139")]
    int GetObjectIndex(GameObject gameObject);

    /// <summary>
    /// Overloaded by SpawnObject(ObjectSource); both return an IEmbodiable, unlike SpawnObjects,
    /// which returns an array of GameObjects.
    /// </summary>
    [Token(Token = "0x6000142")]
    IEmbodiable SpawnObject(string name, PackedHandle prefabKey, Vector3 position, Quaternion rotation, Vector3 scale);

    [Token(Token = "0x6000143")]
    void SetRoomLocked(bool locked);

    [Token(Token = "0x6000151")]
    void SetObjectPolicy(GameObject gameObject, ObjectPolicyUserConfigurableFlags flags);

    [Token(Token = "0x600015B")]
    void ExecuteCommand(LocalIdBuffer buffer);

    [Token(Token = "0x17000071")]
    bool IsInitialized { [Token(Token = "0x6000135")] get; }

    [Token(Token = "0x17000072")]
    bool IsLoading { [Token(Token = "0x6000136")] get; }

    [Token(Token = "0x17000073")]
    int ObjectCount { [Token(Token = "0x6000137")] get; }

    [Token(Token = "0x17000074")]
    bool IsConnected { [Token(Token = "0x6000138")] get; }

    [Token(Token = "0x6000144")]
    void RefreshState();

    /// <summary>
    /// Only trust prefabKey when this returns true.
    /// </summary>
    [Token(Token = "0x6000145")]
    bool TryGetPrefabKey(GameObject gameObject, out PackedHandle prefabKey);

    [Token(Token = "0x6000147")]
    void SetObjectState(GameObject gameObject, bool isActive, bool notify);

    [Token(Token = "0x6000148")]
    void DestroyObject(GameObject gameObject);

    [Token(Token = "0x6000149")]
    Task LoadRoomAsync();

    [Token(Token = "0x600014A")]
    Task SaveRoomAsync();

    [Token(Token = "0x600014C")]
    void OnStateMessage(object message);

    [Token(Token = "0x600014E")]
    void AttachToTransform(Transform parent);

    [Token(Token = "0x17000075")]
    PlayerSlots Slots { [Token(Token = "0x600013A")] get; }

    [Token(Token = "0x6000155")]
    void SetObjectVisible(GameObject target, bool visible);

    [Token(Token = "0x17000076")]
    SceneRegistry Registry { [Token(Token = "0x600013B")] get; }

    [Token(Token = "0x6000156")]
    ObjectPrefabType GetPrefabType(GameObject prefab);

    /// <summary>
    /// Maps a Guid to a PackedHandle, the same type the prefabKey parameter of SpawnObject takes.
    /// </summary>
    [Token(Token = "0x6000140")]
    PackedHandle FindPrefab(Guid guid);

    /// <summary>
    /// Setter only, so the current value cannot be read back through this interface.
    /// </summary>
    [Token(Token = "0x17000077")]
    bool IsSyncEnabled { [Token(Token = "0x600013C")] set; }

    [Token(Token = "0x17000079")]
    string RoomName { [Token(Token = "0x600013E")] get; }

    /// <summary>
    /// Associates a callback taking an EntityHandle2 and an int with an entity and GameObject; the
    /// returned value is typed only as object.
    /// </summary>
    [Token(Token = "0x6000158")]
    object BindObjectCallback(EntityHandle2 entity, GameObject gameObject, Action<EntityHandle2, int> callback);

    [Token(Token = "0x6000159")]
    void SetObjectData(GameObject gameObject, object data);

    [Token(Token = "0x600013F")]
    GameObject[] SpawnObjects(IEnumerable<ObjectSource> sources);

    [Token(Token = "0x6000141")]
    IEmbodiable SpawnObject(ObjectSource source);

    /// <summary>
    /// Try pattern: use position only when this returns true.
    /// </summary>
    [Token(Token = "0x6000153")]
    bool TryGetSpawnPosition(out Vector3 position);

    /// <summary>
    /// Setter only, like IsSyncEnabled, so callers cannot query whether the room is paused here.
    /// </summary>
    [Token(Token = "0x17000078")]
    bool IsPaused { [Token(Token = "0x600013D")] set; }

    [Token(Token = "0x600014B")]
    void OnSyncMessage(object message);

    [Token(Token = "0x600014D")]
    void OnPayloadReceived(object payload);

    [Token(Token = "0x6000154")]
    void ClearRoom();

    [Token(Token = "0x600014F")]
    void AttachWithRequest(Transform parent, AttachRequest request);

    [Token(Token = "0x6000150")]
    void DetachWithRequest(Transform parent, DetachRequest request);

    [Token(Token = "0x6000157")]
    int GetObjectId(GameObject gameObject);

    [Token(Token = "0x600015A")]
    void ReleaseObject(GameObject gameObject);

    [Token(Token = "0x600015C")]
    void MarkObjectDirty(GameObject gameObject);

    [Token(Token = "0x600015D")]
    void LogRoomEvent(string message);

    [Token(Token = "0x600015E")]
    int GetObjectSlot(GameObject prefab);

    /// <summary>
    /// Returns both the prefab index and ObjectPrefabType in one call; read them only when the
    /// result is true.
    /// </summary>
    [Token(Token = "0x6000146")]
    bool TryGetPrefabInfo(GameObject gameObject, out int prefabIndex, out ObjectPrefabType prefabType);

    [Token(Token = "0x6000152")]
    Vector3 GetObjectOffset(GameObject gameObject, int index);

    /// <summary>
    /// Accepts ids as a Unity NativeArray&lt;int&gt; rather than a managed collection.
    /// </summary>
    [Token(Token = "0x600015F")]
    void ApplyObjectIds(NativeArray<int> ids);

    /// <summary>
    /// Takes the action plus an immediate switch; how a false value schedules the action is left to
    /// the implementer.
    /// </summary>
    [Token(Token = "0x6000160")]
    void RunDeferred(Action action, bool immediate);

    [Token(Token = "0x6000161")]
    bool HasPrefab(string name);
}
