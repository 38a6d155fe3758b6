using System;
using System.Collections;
using System.Collections.Generic;
using BelriTro.Core.Pools;
using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// Only one spawner per GameObject, so Instances describes a single list.
    /// </summary>
    [DisallowMultipleComponent]
    public class PrefabSpawner : MonoBehaviour
    {
        /// <summary>
        /// Both events pass the instance and its int index.
        /// </summary>
        public InstanceEvent<GameObject, int> InstanceCleanupEvent = null;
        public InstanceEvent<GameObject, int> InstanceSpawnedEvent = null;

        private List<GameObject> instanceBuffer;
        private ICollection sourceList;
        private bool isListBound = false;
        private GameObject currentPrefab = null;
        private List<GameObject> instances;
        /// <summary>
        /// Flag for an update in progress.
        /// </summary>
        private bool isUpdating = false;

        [SerializeField]
        private ObjectPool _objectPool = null;

        public IReadOnlyList<GameObject> Instances => null;
        ObjectPool Pool
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Prefab overload uses one prefab for every item; the selector overload below picks one
        /// per item.
        /// </summary>
        public void ClearAndSpawnForList<T>(GameObject prefab, IReadOnlyList<T> items)
        {
        }

        public void ClearAndSpawnForList<T>(IReadOnlyList<T> items, Func<T, GameObject> prefabSelector)
        {
        }

        /// <summary>
        /// Count-based variant for when no item list exists.
        /// </summary>
        public void ClearAndSpawnForCount(GameObject prefab, int count)
        {
        }

        void SpawnInstances(GameObject prefab, int count)
        {
        }

        /// <summary>
        /// count defaults to 1, so a plain call adds one instance at the end.
        /// </summary>
        public void Append(GameObject prefab, int count = 1)
        {
        }

        /// <summary>
        /// Puts the given instance at index in place of the one there.
        /// </summary>
        public void Replace(GameObject instance, int index)
        {
        }

        /// <summary>
        /// Like Append but at the front, so indices of existing instances shift by count.
        /// </summary>
        public void Prepend(GameObject prefab, int count = 1)
        {
        }

        public void Clear()
        {
        }

        public void Remove(IEnumerable<GameObject> instancesToRemove)
        {
        }

        /// <summary>
        /// Spawning and despawning go through the serialized ObjectPool, reached via Pool.
        /// </summary>
        GameObject SpawnInstance(GameObject prefab)
        {
            return null;
        }

        void DespawnInstance(GameObject instance)
        {
        }
    }
}
