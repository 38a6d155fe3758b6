/*
 * Mirrors registered spline points as box colliders in a separate scene with its own 3D physics
 * scene, so raycasts and box overlaps can be answered as entities. Initialize creates the hit
 * buffers, the collider map, the scene and a root object. Register adds one collider per point.
 * Each query first copies every point's position and scale onto its collider, releasing colliders
 * whose point lost its position, then steps the physics scene and maps the hit colliders back to
 * entities. Dispose, or the scene being unloaded, ends the colliders.
 */
using System;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.SceneManagement;

public sealed class SplinePhysicsSystem : ColliderCache, ISplinePointStore, IColliderRegistry, IReferenceInitializer, IDisposable
{
	/// <summary>
	/// Makes the colliders' own scene (with its physics scene) and their root, and listens for the
	/// scene being unloaded.
	/// </summary>
	public void Initialize()
	{
		// 32 slots cap how many hits or overlaps one query can report; the physics calls fill at
		// most the buffer's length.
		colliderBuffer = new Collider[BufferSize];
		hitBuffer = new RaycastHit[BufferSize];
		colliders = new ColliderMap<SplinePoint, BoxCollider>();
		// Order matters: CreateRoot moves the root into the scene, so the scene must exist, and
		// AcquireCollider parents to the root.
		CreateScene();
		CreateRoot();
		SubscribeSceneEvents();
	}

	public void InitReferences(ReferenceRegistry references)
	{
		Initialize();
	}

	public void Dispose()
	{
		// Unsubscribing first means the unload started by DestroyScene does not run
		// OnSceneUnloaded.
		UnsubscribeSceneEvents();
		ClearColliders();
		DestroyRoot();
		DestroyScene();
	}

	/// <summary>
	/// How many entities the last query found.
	/// </summary>
	public int HitCount
	{
		get { return hitCount; }
	}

	public SplinePoint GetHandle(Entity entity)
	{
		return new SplinePoint(entity);
	}

	/// <summary>
	/// Fills the arrays with the registered points and the mesh data of their splines (default for
	/// a point whose spline has none), as many as fit.
	/// </summary>
	public void FillArrays(NativeArray<SplinePoint> points, NativeArray<SplineMeshData> meshData)
	{
		EntityManager manager = World.EntityManager;
		ComponentDataFromEntity<BelriTro.Components.SplinePointParentData> parents = manager.GetComponentDataFromEntity<BelriTro.Components.SplinePointParentData>(true);
		ComponentDataFromEntity<SplineMeshData> meshes = manager.GetComponentDataFromEntity<SplineMeshData>(true);
		int i = 0;
		foreach (var entry in colliders.Entries)
		{
			// Stops at the shorter array; slots past the last registered point are left as they
			// were.
			if (i >= points.Length || i >= meshData.Length)
			{
				break;
			}
			// A point without a parent link gets Entity.Null, and so a default SplineMeshData.
			Entity spline = parents.HasComponent(entry.Key.Entity) ? parents[entry.Key.Entity].spline : Entity.Null;
			points[i] = entry.Key;
			meshData[i++] = spline != Entity.Null && meshes.HasComponent(spline) ? meshes[spline] : default(SplineMeshData);
		}
	}

	/// <summary>
	/// Gives the point a box collider in the colliders' scene, once.
	/// </summary>
	public void Register(SplinePoint point)
	{
		// The map check keeps one collider per point; points whose entity no longer exists get
		// none.
		if (!colliders.TryGetValue(point, out BoxCollider _) && World.EntityManager.Exists(point.Entity))
		{
			colliders.Add(point, AcquireCollider(point.Entity));
		}
	}

	public bool TryGetCollider(SplinePoint point, out Collider collider)
	{
		bool found = colliders.TryGetValue(point, out BoxCollider box);
		collider = box;
		return found;
	}

	public bool TryQueryEntities(in float3 origin, in float3 direction, float distance, Allocator allocator, out NativeArray<Entity> entities)
	{
		// Syncing before stepping makes the query see the points' current positions and scales.
		SyncTransforms();
		Simulate();
		return QueryEntities(origin, direction, distance, allocator, out entities);
	}

	/// <summary>
	/// The entities whose boxes overlap the box from min to max grown by margin on each side.
	/// </summary>
	public override bool TryFindEntitiesInBounds(in float3 min, in float3 max, float margin, Allocator allocator, out NativeArray<Entity> results)
	{
		SyncTransforms();
		Simulate();
		// Example: min (0,0,0), max (2,4,6), margin 1 gives centre (1,2,3) and half extents
		// (2,3,4).
		var center = new Vector3((min.x + max.x) * 0.5f, (min.y + max.y) * 0.5f, (min.z + max.z) * 0.5f);
		var half = new Vector3((max.x - min.x) * 0.5f + margin, (max.y - min.y) * 0.5f + margin, (max.z - min.z) * 0.5f + margin);
		// Axis-aligned box; the count is at most the collider buffer's 32 slots.
		int count = physicsScene.OverlapBox(center, half, colliderBuffer, Quaternion.identity);
		return ToEntities(count, i => colliderBuffer[i], allocator, out results);
	}

	private bool QueryEntities(in float3 origin, in float3 direction, float distance, Allocator allocator, out NativeArray<Entity> entities)
	{
		int count = physicsScene.Raycast(new Vector3(origin.x, origin.y, origin.z), new Vector3(direction.x, direction.y, direction.z), hitBuffer, distance);
		return ToEntities(count, i => hitBuffer[i].collider, allocator, out entities);
	}

	/// <summary>
	/// The entities of the first count colliders; false (and no array) when there are none.
	/// </summary>
	private bool ToEntities(int count, Func<int, Collider> colliderAt, Allocator allocator, out NativeArray<Entity> entities)
	{
		// Reset on each call, so HitCount always describes the latest query, including 0 when
		// nothing was hit.
		hitCount = 0;
		var found = new Entity[count];
		for (int i = 0; i < count; i++)
		{
			// Hit colliders are matched by a linear scan of the map; hits on colliders it does not
			// hold are not counted.
			foreach (var entry in colliders.Entries)
			{
				if (entry.Value == colliderAt(i))
				{
					found[hitCount++] = entry.Key.Entity;
				}
			}
		}
		if (hitCount == 0)
		{
			// Nothing is allocated on failure, so the caller has nothing to dispose.
			entities = default(NativeArray<Entity>);
			return false;
		}
		// Allocated with the caller's allocator; the caller owns and disposes it.
		entities = new NativeArray<Entity>(hitCount, allocator);
		for (int i = 0; i < hitCount; i++)
		{
			entities[i] = found[i];
		}
		return true;
	}

	private void CreateScene()
	{
		// Physics3D gives the scene its own physics scene, apart from the default one, so these
		// colliders only meet queries made through physicsScene.
		scene = SceneManager.CreateScene(SceneName, new CreateSceneParameters(LocalPhysicsMode.Physics3D));
		physicsScene = scene.GetPhysicsScene();
	}

	private void DestroyScene()
	{
		if (scene.IsValid())
		{
			SceneManager.UnloadSceneAsync(scene);
			// Resetting makes IsValid false, so a second call does nothing.
			scene = default(Scene);
		}
	}

	private void CreateRoot()
	{
		root = new GameObject(SceneName);
		SceneManager.MoveGameObjectToScene(root, scene);
	}

	private void DestroyRoot()
	{
		if (root != null)
		{
			UnityEngine.Object.Destroy(root);
		}
		root = null;
	}

	private BoxCollider AcquireCollider(Entity entity)
	{
		var colliderObject = new GameObject();
		// Parented to the root without keeping world position, so localPosition set in
		// SyncTransforms is relative to the root.
		colliderObject.transform.SetParent(root.transform, false);
		NameColliderObject(colliderObject, entity);
		return colliderObject.AddComponent<BoxCollider>();
	}

	private void ReleaseCollider(BoxCollider collider)
	{
		if (collider != null)
		{
			UnityEngine.Object.Destroy(collider.gameObject);
		}
	}

	private void NameColliderObject(GameObject colliderObject, Entity entity)
	{
		colliderObject.name = "Collider " + entity;
	}

	private void SubscribeSceneEvents()
	{
		SceneManager.sceneUnloaded += OnSceneUnloaded;
	}

	private void UnsubscribeSceneEvents()
	{
		SceneManager.sceneUnloaded -= OnSceneUnloaded;
	}

	private void ClearColliders()
	{
		// Guards a Dispose that runs before Initialize.
		if (colliders == null)
		{
			return;
		}
		foreach (var entry in colliders.Entries)
		{
			ReleaseCollider(entry.Value);
		}
		colliders.Clear();
	}

	/// <summary>
	/// Puts each collider where its point is (its position relative to the spline) at its scale;
	/// the colliders of points that are gone are released.
	/// </summary>
	private void SyncTransforms()
	{
		EntityManager manager = World.EntityManager;
		ComponentDataFromEntity<BelriTro.Components.SplinePointPositionData> positions = manager.GetComponentDataFromEntity<BelriTro.Components.SplinePointPositionData>(true);
		ComponentDataFromEntity<BelriTro.Components.SplinePointScaleData> scales = manager.GetComponentDataFromEntity<BelriTro.Components.SplinePointScaleData>(true);
		// Removals are gathered and applied after the loop, since the map cannot change while it
		// is being enumerated.
		var gone = new System.Collections.Generic.List<SplinePoint>();
		foreach (var entry in colliders.Entries)
		{
			Entity entity = entry.Key.Entity;
			if (!positions.HasComponent(entity))
			{
				gone.Add(entry.Key);
				continue;
			}
			float3 position = positions[entity].localPosition;
			float3 scale = scales.HasComponent(entity) ? scales[entity].localScale : new float3(1f);
			entry.Value.transform.localPosition = new Vector3(position.x, position.y, position.z);
			// BoxCollider.size is the full edge length, matching the box of scale-wide edges
			// BuildMeshData bounds.
			entry.Value.size = new Vector3(scale.x, scale.y, scale.z);
		}
		foreach (SplinePoint point in gone)
		{
			colliders.TryGetValue(point, out BoxCollider collider);
			ReleaseCollider(collider);
			colliders.Remove(point);
		}
	}

	private void Simulate()
	{
		// Steps by the fixed time step so the moved transforms are in the physics scene before the
		// query.
		physicsScene.Simulate(Time.fixedDeltaTime);
	}

	/// <summary>
	/// The colliders' scene went away: their objects went with it.
	/// </summary>
	private void OnSceneUnloaded(Scene unloadedScene)
	{
		// Only this system's scene matters; the map is cleared without destroying objects, since
		// they unloaded with the scene.
		if (unloadedScene.Equals(scene))
		{
			colliders.Clear();
			root = null;
			scene = default(Scene);
		}
	}

	private static readonly LogChannel Log;

	private const int InvalidIndex = -1;

	private const int BufferSize = 32;

	private const string SceneName = "OMPhysicsScene";

	private Collider[] colliderBuffer;

	private RaycastHit[] hitBuffer;

	private ColliderMap<SplinePoint, BoxCollider> colliders;

	[Inject]
	private ComponentTypeCache componentTypes;

	private GameObject root;

	private Scene scene;

	private PhysicsScene physicsScene;

	private int hitCount;
}
