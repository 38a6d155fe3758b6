/*
 * A cluster node that also exposes its bounds and the group it belongs to.
 */
using UnityEngine;

public interface ClusterItem : IClusterNode
{
    Bounds Bounds { get; }

    ClusterGroup Group { get; }
}
