using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// A font a dynamic text element may use.
    /// </summary>
    public class FontAsset : ScriptableObject
    {
    }
}
