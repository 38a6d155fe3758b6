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
        /// <summary>
        /// The asset shipped as Resources/ToastsConfig, loaded when first asked for.
        /// </summary>
        public static ToastsConfig Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = Resources.Load<ToastsConfig>(nameof(ToastsConfig));
                }
                return _instance;
            }
        }
        /// <summary>
        /// Flag for the one-time build of prefabsByToastType.
        /// </summary>
        private static bool isInitialized;
        private static Dictionary<MessageKind, GameObject> prefabsByToastType;
        [SerializeField]
        private List<View> views;

        /// <summary>
        /// Builds the cache from the views, each named after the message kind it shows.
        /// </summary>
        private static void Initialize()
        {
            prefabsByToastType = new Dictionary<MessageKind, GameObject>();
            foreach (View view in Instance.Views)
            {
                if (Enum.TryParse(view.Name, out MessageKind kind))
                {
                    prefabsByToastType[kind] = view.Prefab;
                }
            }
            isInitialized = true;
        }

        /// <summary>
        /// A handle resolved with the view prefab of that message kind, or rejected when the
        /// config lists none.
        /// </summary>
        public static AssetLoadHandle<GameObject> LoadPrefab(MessageKind toastType)
        {
            if (!isInitialized)
            {
                Initialize();
            }
            var handle = new AssetLoadHandle<GameObject>();
            if (prefabsByToastType.TryGetValue(toastType, out GameObject prefab) && prefab != null)
            {
                handle.Resolve(prefab);
            }
            else
            {
                handle.Reject($"No toast prefab for {toastType}");
            }
            return handle;
        }

        /// <summary>
        /// Read-only so callers can't change the serialized list.
        /// </summary>
        public IReadOnlyList<View> Views => views;

        [Serializable]
        public class View
        {
            [SerializeField]
            private string name;
            [SerializeField]
            private GameObject prefab;

            public string Name => name;

            public GameObject Prefab => prefab;
        }
    }
}
