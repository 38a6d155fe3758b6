/*
 * Tests the UI spawners. PrefabSpawner draws instances from an ObjectPool and hands them back on
 * Clear. RecyclingGridScrollRect binds cells only for items in view and rebinds the same cells
 * when dragged. StaggeredPrefabSpawner takes its height from a LayoutElement. Serialized fields
 * are written with JsonUtility.FromJsonOverwrite, using TestSupport.Ref for object references.
 */
using System.Collections.Generic;
using System.Linq;
using BelriTro.Core.Pools;
using LANTARO;
using LANTARO.Data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static TestSupport;

public class SpawnersTests
{
	[Fact]
	public void SpawningForACountRaisesSpawnedPerInstanceAndClearReturnsThemToThePool()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var prefab = new GameObject("card");
		var spawner = new GameObject("list").AddComponent<PrefabSpawner>();
		var pool = new GameObject("pool").AddComponent<ObjectPool>();
		// Wires the pool and creates the two event objects so listeners can be added.
		JsonUtility.FromJsonOverwrite("{\"_objectPool\": " + Ref(pool) + ", \"InstanceSpawnedEvent\": {}, \"InstanceCleanupEvent\": {}}", spawner);
		var spawned = new List<(GameObject Instance, int Index)>();
		var cleaned = new List<(GameObject Instance, int Index)>();
		spawner.InstanceSpawnedEvent.AddListener((instance, index) => spawned.Add((instance, index)));
		spawner.InstanceCleanupEvent.AddListener((instance, index) => cleaned.Add((instance, index)));

		// Three distinct instances are made, one Spawned event is raised per index in order, and
		// each instance is parented under the spawner.
		spawner.ClearAndSpawnForCount(prefab, 3);
		GameObject[] first = spawner.Instances.ToArray();
		Assert.Equal(3, first.Distinct().Count());
		Assert.Equal(first.Select((instance, index) => (instance, index)), spawned);
		Assert.All(first, instance => Assert.Same(spawner.transform, instance.transform.parent));

		// Clear empties Instances, raises one cleanup per instance and leaves each inactive.
		spawner.Clear();
		Assert.Empty(spawner.Instances);
		Assert.Equal(3, cleaned.Count);
		Assert.All(first, instance => Assert.False(instance.activeSelf));

		spawner.ClearAndSpawnForCount(prefab, 3);
		// Sorting by instance id compares the sets without depending on order, and shows the
		// pooled objects came back and were reactivated.
		Assert.Equal(first.OrderBy(o => o.GetInstanceID()), spawner.Instances.OrderBy(o => o.GetInstanceID()));
		Assert.All(spawner.Instances, instance => Assert.True(instance.activeSelf));
	}

	[Fact]
	public void TheGridBindsCellsForTheItemsInViewAndReusesThemWhenScrolled()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var root = new GameObject("grid");
		// The root stays inactive until the parameters are written, and is activated afterwards.
		root.SetActive(false);
		var grid = root.AddComponent<RecyclingGridScrollRect>();
		var viewport = root.AddComponent<RectTransform>();
		// A 200 × 200 viewport with 100 × 100 cells shows 2 × 2 = 4 cells, items 0 through 3.
		viewport.sizeDelta = new Vector2(200f, 200f);
		var contentObject = new GameObject("content");
		contentObject.transform.SetParent(root.transform);
		var content = contentObject.AddComponent<RectTransform>();
		JsonUtility.FromJsonOverwrite("{\"_Params\": {\"Content\": " + Ref(content) + ", \"Viewport\": " + Ref(viewport)
			+ ", \"CellSize\": {\"x\": 100, \"y\": 100}}}", grid);
		root.SetActive(true);
		EngineHost.Tick();
		var bound = new List<int>();
		grid.Prefabs.AddListener((instance, index) => bound.Add(index));

		grid.Spawn(Enumerable.Range(0, 20).ToList(), new GameObject("cell"));
		Assert.Equal(new[] { 0, 1, 2, 3 }, bound.OrderBy(i => i));
		Assert.Equal(4, contentObject.transform.childCount);

		bound.Clear();
		// Dragging by 200, one viewport height, moves the scroll position to 200 and brings in the
		// next two rows, items 4 through 7. The child count stays 4, so cells are rebound rather
		// than added.
		var drag = new PointerEventData(null) { delta = new Vector2(0f, 200f) };
		grid.OnBeginDrag(drag);
		grid.OnDrag(drag);
		grid.OnEndDrag(drag);
		Assert.Equal(200f, grid.ScrollPositionValue.Value);
		Assert.Equal(new[] { 4, 5, 6, 7 }, bound.OrderBy(i => i));
		Assert.Equal(4, contentObject.transform.childCount);
		Assert.All(contentObject.transform.Cast<Transform>(), cell => Assert.True(cell.gameObject.activeSelf));
	}

	[Fact]
	public void TheStaggeredSpawnerMeasuresItsInstanceByTheLayoutElement()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var prefab = new GameObject("row").AddComponent<RectTransform>();
		prefab.sizeDelta = new Vector2(100f, 40f);
		// The preferred height of 55 differs from the 40 in sizeDelta, and the spawner is expected
		// to report 55.
		prefab.gameObject.AddComponent<LayoutElement>().preferredHeight = 55f;
		var slot = new GameObject("slot");
		// Kept inactive so the serialized fields are set before activation.
		slot.SetActive(false);
		slot.AddComponent<RectTransform>();
		var spawner = slot.AddComponent<StaggeredPrefabSpawner>();
		JsonUtility.FromJsonOverwrite("{\"offscreenSpawnBehavior\": 100, \"prefab\": " + Ref(prefab) + "}", spawner);

		slot.SetActive(true);
		Assert.Equal(55f, spawner.PreferredHeight);
	}
}
