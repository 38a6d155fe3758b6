using System.Collections.Generic;
using Unity.Collections;
using Unity.Mathematics;
using UnityEngine;

/// <summary>
/// The cells of one cluster mesh as a viewer sees them: the viewer's camera, the mesh the cluster
/// mesh job writes (merged vertices and triangle indices), and the cells culling left visible.
/// </summary>
public class CellSource
{
	/// <summary>
	/// Where the viewer stands and how wide it sees, in degrees either side of its axis.
	/// </summary>
	public struct CameraState
	{
		public Vector3 Position;

		public float FieldOfView;
	}

	public CameraState Camera;

	public NativeList<float3> Vertices;

	public NativeList<int> Indices;

	public readonly List<int> VisibleCells = new List<int>();

	public void ApplyVisibility(NativeList<int> cells)
	{
		VisibleCells.Clear();
		for (int i = 0; i < cells.Length; i++)
		{
			VisibleCells.Add(cells[i]);
		}
	}
}
