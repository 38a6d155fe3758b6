/*
 * Asset holding a loading prefab reference, with a static cached instance.
 */
using UnityEngine;

namespace LANTARO
{
    public class RecyclingListConfig : ScriptableObject
    {
        private static RecyclingListConfig _instance;

        [SerializeField]
        private GameObject loadingPrefab;
    }
}
