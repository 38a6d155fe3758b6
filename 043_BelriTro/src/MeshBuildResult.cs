/*
 * Declares a disposable native-container struct of mesh attribute arrays with private submesh
 * start, length and counter arrays. It also declares a batcher class that keeps lists of meshes,
 * mesh ids, instance flags, submesh selections and transforms.
 */
using System;
using System.Collections.Generic;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using UnityEngine;

[NativeContainer]
public partial struct NativeMeshData : IDisposable
{
	public NativeArray<Vector3> Vertices;

	public NativeArray<Vector3> Normals;

	public NativeArray<Vector4> Tangents;

	public NativeArray<Vector2> UV0;

	public NativeArray<Vector2> UV1;

	public NativeArray<Vector2> UV2;

	public NativeArray<Vector2> UV3;

	public NativeArray<Color> Colors;

	public NativeArray<BoneWeight> BoneWeights;

	public NativeArray<Matrix4x4> BindPoses;

	public NativeArray<int> Triangles;

	private NativeArray<int> subMeshStarts;

	private NativeArray<int> subMeshLengths;

	private NativeArray<int> counters;
}

public class InstanceBatcher
{
	private List<Mesh> meshes;

	private List<int> meshIds;

	private List<bool> instanceFlags;

	private List<int[]> subMeshSelections;

	private List<Matrix4x4> transforms;
}
