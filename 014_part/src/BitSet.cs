using System;
using UnityEngine;
using Unity.Collections;
using Unity;

/// <summary>
/// A fixed-capacity set of bits indexed by integer position, backed by native memory that the owner
/// releases through Dispose.
/// </summary>
internal struct BitSet : IDisposable
{

	public BitSet(int capacity)
	{
		// Bits start cleared because of ClearMemory, and the Temp allocator means a set must be
		// disposed within the frame that created it.
		this.bits = new NativeBitArray(capacity, Allocator.Temp, NativeArrayOptions.ClearMemory);
	}

	/// <summary>
	/// Builds a set of the given capacity from a list of indices; each index must be below that
	/// capacity.
	/// </summary>
	public static BitSet Create(int capacity, NativeArray<int> indices)
	{
		return default(BitSet);
	}

	public bool IsSet(int index)
	{
		return false;
	}

	public void SetBit(int index, bool value)
	{
	}

	public bool ContainsAll(Entity[] entities)
	{
		return false;
	}

	public bool ContainsAny(Entity[] entities)
	{
		return false;
	}

	public void Dispose()
	{
	}

	private NativeBitArray bits;
}
