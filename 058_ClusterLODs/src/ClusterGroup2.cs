using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What a ClusterMeshRenderer draws: the renderer of its finest level and its mesh at each level,
/// finest first.
/// </summary>
public class ClusterGroup2
{
	public Renderer Renderer;

	public List<Mesh> Levels = new List<Mesh>();
}
