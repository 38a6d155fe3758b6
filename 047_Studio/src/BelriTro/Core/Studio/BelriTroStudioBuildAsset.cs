using UnityEngine;

namespace BelriTro.Core.Studio;

/// <summary>
/// Base of the assets a studio build writes; an asset marked dirty has changes still to be saved.
/// </summary>
public abstract class BelriTroStudioBuildAsset<T> : ScriptableObject
    where T : BelriTroStudioBuildAsset<T>
{
    public bool IsDirty { get; private set; }

    protected void MarkDirty()
    {
        IsDirty = true;
    }
}
