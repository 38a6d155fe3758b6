global using LodConfig = ClusterQuery;
using System;

/// <summary>
/// The viewer distances a cluster's levels spread over, one equal band per level from MinDistance
/// to MaxDistance. ClusterMeshRenderer's LodConfig is this.
/// </summary>
[Serializable]
public struct ClusterQuery
{
	public float MinDistance;

	public float MaxDistance;
}
