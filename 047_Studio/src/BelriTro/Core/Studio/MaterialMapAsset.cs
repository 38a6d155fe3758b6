/*
 * Build asset holding an array of material entries; Entries returns the stored array itself, not a
 * copy.
 */
using UnityEngine;

namespace BelriTro.Core.Studio;

public class MaterialMapAsset : BelriTroStudioBuildAsset<MaterialMapAsset>
{
    [SerializeField] private MaterialMap.MaterialEntry[] entries;

    public MaterialMap.MaterialEntry[] Entries => entries;
    public void RebuildEntries()
    {
        MarkDirty();
    }
}
