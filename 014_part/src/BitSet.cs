/*
 * Fixed-size set of integer indices held in a temporary native bit array, used to test whether
 * entities' Index values are present.
 */
using System;
using UnityEngine;
using Unity.Collections;
using Unity;
using Unity.Entities;

internal struct BitSet : IDisposable
{

	public BitSet(int capacity)
	{
		// Temp allocation that starts with every bit clear; owners dispose it, as the scheduler's
		// using blocks do.
		this.bits = new NativeBitArray(capacity, Allocator.Temp, NativeArrayOptions.ClearMemory);
	}

	public static BitSet Create(int capacity, NativeArray<int> indices)
	{
		// Duplicate indices just set the same bit again.
		BitSet set = new BitSet(capacity);
		for (int i = 0; i < indices.Length; i++)
		{
			set.SetBit(indices[i], true);
		}
		return set;
	}

	public bool IsSet(int index)
	{
		return this.bits.IsSet(index);
	}

	public void SetBit(int index, bool value)
	{
		this.bits.Set(index, value);
	}

	/// <summary>
	/// Returns true for an empty array.
	/// </summary>
	public bool ContainsAll(Entity[] entities)
	{
		foreach (Entity entity in entities)
		{
			if (!IsSet(entity.Index))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Returns false for an empty array.
	/// </summary>
	public bool ContainsAny(Entity[] entities)
	{
		foreach (Entity entity in entities)
		{
			if (IsSet(entity.Index))
			{
				return true;
			}
		}
		return false;
	}

	public void Dispose()
	{
		this.bits.Dispose();
	}

	private NativeBitArray bits;
}
