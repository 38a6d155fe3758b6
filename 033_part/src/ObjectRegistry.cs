/*
 * Hands out LocalIds to entities on first request, counting up from 1, and resolves ids back to
 * entity handles. Register stores an object under its entity handle and ties a PackedHandle to
 * that handle in both directions. Destroy and Unregister undo a registration, and Dispose clears
 * all registrations, but the id list is kept so ids keep naming their entities. An inactive set
 * marks registered objects as not active. The remaining interface members throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using BelriTro.Components;
using BelriTro.ObjectModel;
using Unity.Collections;
using Unity.Entities;
using UnityEngine;

/// <summary>
/// The program's object registry. It gives each entity a LocalId the first time it is asked for
/// one (ids count up from 1 and are never reused) and maps ids, entity handles and entities both
/// ways; objects registered under a PackedHandle are found by their entity handle. Prefabs, object
/// types, properties, queries and meshes are not held here: those members throw.
/// </summary>
public sealed class ObjectRegistry : IObjectRegistry
{
	/// <summary>
	/// entities[i] is the entity of LocalId i+1; this list is only appended to, so an id never
	/// changes its entity and is never reused.
	/// </summary>
	private readonly List<Entity> entities = new List<Entity>();
	private readonly Dictionary<Entity, LocalId> ids = new Dictionary<Entity, LocalId>();
	private readonly Dictionary<EntityHandle2, IEmbodiable> objects = new Dictionary<EntityHandle2, IEmbodiable>();
	private readonly Dictionary<PackedHandle, EntityHandle2> keys = new Dictionary<PackedHandle, EntityHandle2>();
	/// <summary>
	/// The inverse of keys; Register writes both and Destroy removes both, so GetKey and GetWorld
	/// agree.
	/// </summary>
	private readonly Dictionary<EntityHandle2, PackedHandle> worldHandles = new Dictionary<EntityHandle2, PackedHandle>();
	/// <summary>
	/// An inactive mark alone means nothing: IsActive also requires the handle to be in objects.
	/// </summary>
	private readonly HashSet<EntityHandle2> inactive = new HashSet<EntityHandle2>();

	public LocalId GetLocalId(Entity entity)
	{
		if (!ids.TryGetValue(entity, out LocalId id))
		{
			// The entity is appended before the id is made, so the count is the new id; for
			// example, the third new entity gets 3, and 0 stays "no id".
			entities.Add(entity);
			id = new LocalId(entities.Count);
			ids.Add(entity, id);
		}
		return id;
	}

	public LocalId GetLocalId(EntityHandle2 id) => GetLocalId(id.Entity);

	/// <summary>
	/// The handle of the entity the id stands for now; the default handle for no id.
	/// </summary>
	public EntityHandle2 GetHandle(LocalId id)
	{
		// Ids outside 1..Count, including the default 0, give the default handle instead of
		// throwing.
		return id.Value > 0 && id.Value <= entities.Count ? new EntityHandle2(entities[id.Value - 1]) : default;
	}

	public NativeArray<Entity> GetEntities(NativeArray<LocalId> localIds)
	{
		// Allocated with Allocator.Temp and handed to the caller; ids with no entity give the
		// default Entity.
		var result = new NativeArray<Entity>(localIds.Length, Allocator.Temp);
		for (int i = 0; i < localIds.Length; i++)
		{
			result[i] = GetHandle(localIds[i]).Entity;
		}
		return result;
	}

	public void Register(PackedHandle handle, IEmbodiable obj)
	{
		EntityHandle2 id = obj.Data;
		// Makes sure the entity has a LocalId before it is stored.
		GetLocalId(id);
		objects[id] = obj;
		keys[handle] = id;
		worldHandles[id] = handle;
	}

	public void Unregister(IEmbodiable obj)
	{
		// Same as Destroy on the object's handle, so the LocalId keeps naming the entity.
		Destroy(obj.Data);
	}

	public bool TryGetObject(EntityHandle2 id, out IEmbodiable obj) => objects.TryGetValue(id, out obj);

	public bool TryGetTransform(EntityHandle2 id, out Transform transform)
	{
		// Null when the handle is not registered and also when its object has no view object.
		transform = objects.TryGetValue(id, out IEmbodiable obj) && obj.ViewObject != null ? obj.ViewObject.transform : null;
		return transform != null;
	}

	public bool Contains(EntityHandle2 id) => objects.ContainsKey(id);

	/// <summary>
	/// An unknown handle gives the default EntityHandle2.
	/// </summary>
	public EntityHandle2 GetKey(PackedHandle handle) => keys.TryGetValue(handle, out EntityHandle2 id) ? id : default;

	/// <summary>
	/// An unknown handle gives PackedHandle.Invalid.
	/// </summary>
	public PackedHandle GetWorld(EntityHandle2 id) => worldHandles.TryGetValue(id, out PackedHandle handle) ? handle : PackedHandle.Invalid;

	public LocalIdBuffer GetKeys(NativeArray<PackedHandle> handles, Allocator allocator)
	{
		var buffer = new LocalIdBuffer(handles.Length, this, allocator);
		for (int i = 0; i < handles.Length; i++)
		{
			// Each slot is filled through GetKey, so unregistered handles get the default entry.
			buffer[i] = GetKey(handles[i]);
		}
		return buffer;
	}

	public LocalIdBuffer CopyKeys(LocalIdBuffer source, Allocator allocator) => new LocalIdBuffer(source, allocator);

	public void Activate(EntityHandle2 id) => inactive.Remove(id);

	public void Deactivate(EntityHandle2 id) => inactive.Add(id);

	/// <summary>
	/// Activate and Deactivate do not check registration; this check is the one that does.
	/// </summary>
	public bool IsActive(EntityHandle2 id) => Contains(id) && !inactive.Contains(id);

	/// <summary>
	/// Forgets the object under the handle; its LocalId keeps naming the entity.
	/// </summary>
	public void Destroy(EntityHandle2 id)
	{
		objects.Remove(id);
		inactive.Remove(id);
		// The reverse key is removed only when a world handle was found, which keeps keys and
		// worldHandles in step.
		if (worldHandles.Remove(id, out PackedHandle handle))
		{
			keys.Remove(handle);
		}
	}

	public void Dispose()
	{
		// The entities and ids collections are left alone, so LocalIds issued before Dispose still
		// resolve through GetHandle.
		objects.Clear();
		keys.Clear();
		worldHandles.Clear();
		inactive.Clear();
	}

	/// <summary>
	/// From here on, each member throws NotSupportedException when it is called or read.
	/// </summary>
	public ChangeListener Objects => throw NotHeld(nameof(Objects));

	public ObjectType GetObjectType(EntityHandle2 id) => throw NotHeld(nameof(GetObjectType));

	public ObjectPrefabType GetPrefabType(EntityHandle2 id) => throw NotHeld(nameof(GetPrefabType));

	public ObjectRef GetReference(EntityHandle2 id, object context) => throw NotHeld(nameof(GetReference));

	public bool TrySetProperty(LocalId id, object value) => throw NotHeld(nameof(TrySetProperty));

	public bool TryUpdateProperty(LocalId id, object value) => throw NotHeld(nameof(TryUpdateProperty));

	public LocalIdBuffer GetKeyedEntries(NativeArray<PackedHandle> handles, NativeArray<ObjectEntry> entries, Allocator allocator) => throw NotHeld(nameof(GetKeyedEntries));

	public ObjectRef GetPrefabReference(ObjectPrefabType prefabType, bool option) => throw NotHeld(nameof(GetPrefabReference));

	public ObjectRef GetPrefabReferenceOf(ObjectPrefabType prefabType) => throw NotHeld(nameof(GetPrefabReferenceOf));

	public ObjectRef FindPrefabReference(ObjectPrefabType prefabType) => throw NotHeld(nameof(FindPrefabReference));

	public ObjectRef GetPrefabEntry(PackedHandle handle, ObjectPrefabType prefabType) => throw NotHeld(nameof(GetPrefabEntry));

	public ObjectQuery CreateQuery() => throw NotHeld(nameof(CreateQuery));

	public EntityHandle GetSnapshot() => throw NotHeld(nameof(GetSnapshot));

	public ShapeHandle GetPrimitiveMesh(PrimitiveShapeType shapeType) => throw NotHeld(nameof(GetPrimitiveMesh));

	public void DestroyKeys(LocalIdBuffer ids) => throw NotHeld(nameof(DestroyKeys));

	/// <summary>
	/// Builds the exception that every unsupported member throws, with the member's name in it.
	/// </summary>
	private static NotSupportedException NotHeld(string member) => new NotSupportedException($"ObjectRegistry.{member}: this registry holds ids, handles and objects only.");
}
