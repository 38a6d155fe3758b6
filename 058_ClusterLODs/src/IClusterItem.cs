/*
 * A level's index, distance band and coverage, as ClusterMeshRenderer's levels implement it.
 */
using System;

public interface IClusterItem
{
    int Index { get; }

    int LodIndex { get; }

    float MinDistance { get; }

    float MaxDistance { get; }

    /// <summary>
    /// Write-only; ClusterMeshRenderer sets 255 when the viewer is in range and 0 otherwise.
    /// </summary>
    byte Coverage { set; }
}
