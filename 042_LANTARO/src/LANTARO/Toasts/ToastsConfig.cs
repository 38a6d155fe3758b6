using System;
using System.Collections.Generic;
using UnityEngine;

namespace LANTARO.Toasts
{
    /// <summary>
    /// Asset listing the toast view prefabs, with a static cache keyed by message kind.
    /// </summary>
    public class ToastsConfig : ScriptableObject
    {
        private static ToastsConfig _instance;
        public static ToastsConfig Instance { get; }
        /// <summary>
        /// Flag for the one-time build of prefabsByToastType.
        /// </summary>
        private static bool isInitialized;
        private static Dictionary<MessageKind, GameObject> prefabsByToastType;
        [SerializeField]
        private List<View> views;

        private static void Initialize()
        {
        }

        /// <summary>
        /// Returns null here, so callers must handle a missing handle.
        /// </summary>
        public static AssetLoadHandle<GameObject> LoadPrefab(MessageKind toastType)
        {
            return null;
        }

        /// <summary>
        /// Read-only so callers can't change the serialized list.
        /// </summary>
        public IReadOnlyList<View> Views { get; }

        [Serializable]
        public class View
        {
            [SerializeField]
            private string name;
            [SerializeField]
            private GameObject prefab;

            public string Name { get; }

            public GameObject Prefab { get; }
        }
    }
}
