using UnityEngine;

namespace BelriTro.Profiling.Configs
{
    /// <summary>
    /// An asset holding one graph's settings.
    /// </summary>
    public class GraphConfigAsset : ScriptableObject
    {
        public GraphConfig Config;
    }
}
