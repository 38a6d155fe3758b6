using System;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.SceneManagement;

public sealed class SplinePhysicsSystem : ColliderCache, ISplinePointStore, IColliderRegistry, IReferenceInitializer, IDisposable
{
	public void Initialize()
	{
	}

	public void InitReferences(ReferenceRegistry references)
	{
	}

	public void Dispose()
	{
	}

	public int HitCount
	{
		get { return 0; }
	}

	public SplinePoint GetHandle(Entity entity)
	{
		return default(SplinePoint);
	}

	public void FillArrays(NativeArray<SplinePoint> points, NativeArray<SplineMeshData> meshData)
	{
	}

	public void Register(SplinePoint point)
	{
	}

	public bool TryGetCollider(SplinePoint point, out Collider collider)
	{
		collider = null;
		return default(bool);
	}

	/// <summary>
	/// Values marked in are passed by reference without copying; the caller owns any returned array
	/// and must dispose it with the given allocator.
	/// </summary>
	public bool TryQueryEntities(in float3 origin, in float3 direction, float distance, Allocator allocator, out NativeArray<Entity> entities)
	{
		entities = default(NativeArray<Entity>);
		return default(bool);
	}

	private bool QueryEntities(in float3 origin, in float3 direction, float distance, Allocator allocator, out NativeArray<Entity> entities)
	{
		entities = default(NativeArray<Entity>);
		return default(bool);
	}

	private void CreateScene()
	{
	}

	private void DestroyScene()
	{
	}

	private void CreateRoot()
	{
	}

	private void DestroyRoot()
	{
	}

	private BoxCollider AcquireCollider(Entity entity)
	{
		return null;
	}

	private void ReleaseCollider(BoxCollider collider)
	{
	}

	private void NameColliderObject(GameObject colliderObject, Entity entity)
	{
	}

	private void SubscribeSceneEvents()
	{
	}

	private void UnsubscribeSceneEvents()
	{
	}

	private void ClearColliders()
	{
	}

	private void SyncTransforms()
	{
	}

	private void Simulate()
	{
	}

	private void OnSceneUnloaded(Scene unloadedScene)
	{
	}

	private static readonly LogChannel Log;

	private const int InvalidIndex = -1;

	/// <summary>
	/// Fixed length for the collider and hit buffers; queries that reuse them see at most this many
	/// results.
	/// </summary>
	private const int BufferSize = 32;

	/// <summary>
	/// Name of the separate scene that holds the colliders, kept apart from loaded content scenes.
	/// </summary>
	private const string SceneName = "OMPhysicsScene";

	private Collider[] colliderBuffer;

	private RaycastHit[] hitBuffer;

	private ColliderMap<SplinePoint, BoxCollider> colliders;

	/// <summary>
	/// Filled by injection, not in a constructor, so it is unset until injection runs.
	/// </summary>
	[Inject]
	private ComponentTypeCache componentTypes;

	private GameObject root;

	private Scene scene;

	private PhysicsScene physicsScene;
}
