/*
 * Spawns pooled instances of prefabs as children of this object and keeps them in an ordered list
 * whose positions are the indices passed to events. Instances come from the assigned pool, or from
 * the shared global pool when none is assigned, and are deactivated before being released back.
 * Callers can rebuild the list from a count or an item list, append, prepend, replace one slot or
 * remove given instances. InstanceSpawnedEvent fires for each new instance with its index, and
 * InstanceCleanupEvent fires before an instance is released.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BelriTro.Core.Pools;
using UnityEngine;

namespace LANTARO.Data
{
    [DisallowMultipleComponent]
    public class PrefabSpawner : MonoBehaviour
    {
        public InstanceEvent<GameObject, int> InstanceCleanupEvent = null;
        public InstanceEvent<GameObject, int> InstanceSpawnedEvent = null;

        private List<GameObject> instanceBuffer = new List<GameObject>();
        private ICollection sourceList;
        private bool isListBound = false;
        private GameObject currentPrefab = null;
        private List<GameObject> instances = new List<GameObject>();
        private bool isUpdating = false;

        [SerializeField]
        private ObjectPool _objectPool = null;

        public IReadOnlyList<GameObject> Instances => instances;
        ObjectPool Pool
        {
            get
            {
                return _objectPool != null ? _objectPool : GlobalPool.Shared;
            }
        }

        public void ClearAndSpawnForList<T>(GameObject prefab, IReadOnlyList<T> items)
        {
            ClearAndSpawnForList(items, item => prefab);
        }

        public void ClearAndSpawnForList<T>(IReadOnlyList<T> items, Func<T, GameObject> prefabSelector)
        {
            Clear();
            // sourceList is null when the items do not implement the non-generic ICollection.
            sourceList = items as ICollection;
            isListBound = true;
            isUpdating = true;
            // Each item picks its own prefab, so three items can yield three different prefabs;
            // the spawned event gets the item's index i.
            for (int i = 0; i < items.Count; i++)
            {
                currentPrefab = prefabSelector(items[i]);
                GameObject instance = SpawnInstance(currentPrefab);
                instances.Add(instance);
                InstanceSpawnedEvent?.Invoke(instance, i);
            }
            isUpdating = false;
        }

        public void ClearAndSpawnForCount(GameObject prefab, int count)
        {
            Clear();
            SpawnInstances(prefab, count);
        }

        void SpawnInstances(GameObject prefab, int count)
        {
            isUpdating = true;
            currentPrefab = prefab;
            for (int i = 0; i < count; i++)
            {
                GameObject instance = SpawnInstance(prefab);
                instances.Add(instance);
                // Indices continue after the existing instances: appending 2 to a list of 3
                // reports indices 3 and 4.
                InstanceSpawnedEvent?.Invoke(instance, instances.Count - 1);
            }
            isUpdating = false;
        }

        public void Append(GameObject prefab, int count = 1)
        {
            SpawnInstances(prefab, count);
        }

        public void Replace(GameObject instance, int index)
        {
            // The new instance is not taken from the pool, only reparented; the old one is
            // released to the pool. An index outside the list makes the indexer throw before
            // anything changes.
            GameObject replaced = instances[index];
            InstanceCleanupEvent?.Invoke(replaced, index);
            DespawnInstance(replaced);
            instance.transform.SetParent(transform, false);
            instances[index] = instance;
            InstanceSpawnedEvent?.Invoke(instance, index);
        }

        public void Prepend(GameObject prefab, int count = 1)
        {
            isUpdating = true;
            currentPrefab = prefab;
            // All new instances are spawned first and then inserted at the front together, so
            // events fire with their final indices 0 to count-1. Existing instances shift up and
            // get no event.
            instanceBuffer.Clear();
            for (int i = 0; i < count; i++)
            {
                instanceBuffer.Add(SpawnInstance(prefab));
            }
            instances.InsertRange(0, instanceBuffer);
            for (int i = 0; i < instanceBuffer.Count; i++)
            {
                InstanceSpawnedEvent?.Invoke(instanceBuffer[i], i);
            }
            instanceBuffer.Clear();
            isUpdating = false;
        }

        public void Clear()
        {
            isUpdating = true;
            // Walks backwards, so the cleanup event reports instances from the last index down to
            // 0.
            for (int i = instances.Count - 1; i >= 0; i--)
            {
                InstanceCleanupEvent?.Invoke(instances[i], i);
                DespawnInstance(instances[i]);
            }
            instances.Clear();
            sourceList = null;
            isListBound = false;
            currentPrefab = null;
            isUpdating = false;
        }

        public void Remove(IEnumerable<GameObject> instancesToRemove)
        {
            foreach (GameObject instance in instancesToRemove)
            {
                // Instances not in the list are skipped. Reported indices are positions at that
                // moment, so removing a and b from [a, b, c] reports a at 0 and then b at 0.
                int index = instances.IndexOf(instance);
                if (index < 0)
                {
                    continue;
                }
                InstanceCleanupEvent?.Invoke(instance, index);
                DespawnInstance(instance);
                instances.RemoveAt(index);
            }
        }

        GameObject SpawnInstance(GameObject prefab)
        {
            // The pool works on transforms, keyed by the prefab's transform. The instance is
            // reparented keeping its local position, rotation and scale rather than its world
            // ones.
            GameObject instance = Pool.Acquire(prefab.transform).gameObject;
            instance.transform.SetParent(transform, false);
            return instance;
        }

        void DespawnInstance(GameObject instance)
        {
            instance.SetActive(false);
            Pool.Release(instance.transform);
        }
    }
}
