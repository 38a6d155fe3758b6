using System;

namespace BelriTro.Core.Studio;

/// <summary>
/// Maps the materials of a studio build; MaterialMapAsset stores its entries.
/// </summary>
public class MaterialMap
{
    /// <summary>
    /// One serialized entry of the map.
    /// </summary>
    [Serializable]
    public struct MaterialEntry
    {
    }
}
