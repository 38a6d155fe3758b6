/*
 * Implemented by ClusterMeshRenderer: UpdateClusterDistances sets each level's coverage, then
 * UpdateVisibility applies it and reports any change.
 */
using System.Collections.Generic;

public interface LodUnit
{
    int LodCount { get; }

    IEnumerable<IClusterItem> LodLevels { get; }

    LodCell Layer { get; }

    bool UpdateVisibility();

    void UpdateClusterDistances(UnityEngine.Vector3 position);

    void DestroyObject();

    bool TryRemoveClusterLODComponent(ClusterItem item);
}
