using Unity.Collections;
using UnityEngine;

internal struct NativeListFactory
{
	/// <summary>
	/// Builds the list of config entity indices found under the root.
	/// </summary>
	public static NativeList<int> CreateIndexList(World world, EntityRef root)
	{
		return default(NativeList<int>);
	}

	private static bool IsConfigEntity(Entity entity, World world)
	{
		return false;
	}
}
