using System;
using UnityEngine;
using UnityEngine.Pool;

namespace LANTARO.Data
{
    /// <summary>
    /// Pools the objects an element builds at run time (a dropdown's rows): CreatePool sets how
    /// they are made, handed out and taken back; a new pool replaces the old one.
    /// </summary>
    public class RuntimeService
    {
        private ObjectPool<GameObject> pool;

        private Action onCleared;

        public void CreatePool(Func<GameObject> create, Action<GameObject> onAcquire, Action<GameObject> onRelease, Action onClear)
        {
            onCleared?.Invoke();
            pool = new ObjectPool<GameObject>(create, onAcquire, onRelease);
            onCleared = onClear;
        }

        public GameObject Acquire()
        {
            return pool.Get();
        }

        public void Release(GameObject instance)
        {
            pool.Release(instance);
        }
    }
}
