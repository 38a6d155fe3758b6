using Unity.Collections;

public partial struct NativeMeshData
{
	/// <summary>
	/// Releases every array this data holds, the private sub-mesh arrays too; one never made is
	/// skipped.
	/// </summary>
	public void Dispose()
	{
		Release(ref Vertices);
		Release(ref Normals);
		Release(ref Tangents);
		Release(ref UV0);
		Release(ref UV1);
		Release(ref UV2);
		Release(ref UV3);
		Release(ref Colors);
		Release(ref BoneWeights);
		Release(ref BindPoses);
		Release(ref Triangles);
		Release(ref subMeshStarts);
		Release(ref subMeshLengths);
		Release(ref counters);
	}

	private static void Release<T>(ref NativeArray<T> array) where T : struct
	{
		if (array.IsCreated)
		{
			array.Dispose();
		}
	}
}
