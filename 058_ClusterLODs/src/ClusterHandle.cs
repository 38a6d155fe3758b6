/*
 * Binary tree node holding cluster items, with links to its parent and two children, a depth and
 * bounds.
 */
using System.Collections.Generic;
using UnityEngine;

public class ClusterHandle
{
	public List<ClusterItem> Clusters = new List<ClusterItem>();

	public ClusterHandle Parent;

	public ClusterHandle FirstChild;

	public ClusterHandle SecondChild;

	public int Depth;

	public Bounds Bounds;
}
