using System;
using System.Collections.Generic;
using BelriTro.ObjectModel;
using Unity.Entities;
using UnityEngine;
using UnityEngine.Jobs;

/// <summary>
/// The transforms of the tracked entities, each at an index that stays until it is removed (a
/// removed index is taken again by a later Add). A transform's entity is the one its GameObject's
/// EntityReference names.
/// </summary>
public sealed class TransformBatch : IDisposable
{
	private readonly Stack<int> freeIndices = new Stack<int>();

	private TransformAccessArray transforms = new TransformAccessArray(64);

	public TransformAccessArray Transforms => transforms;

	public int Count => transforms.length - freeIndices.Count;

	public int Add(Transform transform)
	{
		if (freeIndices.Count > 0)
		{
			int index = freeIndices.Pop();
			transforms[index] = transform;
			return index;
		}
		transforms.Add(transform);
		return transforms.length - 1;
	}

	/// <summary>
	/// Frees the index and returns the entity of the transform that held it.
	/// </summary>
	public Entity Remove(int index)
	{
		Transform transform = transforms[index];
		transforms[index] = null;
		freeIndices.Push(index);
		EntityReference reference = (object)transform != null ? transform.GetComponent<EntityReference>() : null;
		return (object)reference != null ? reference.entity : Entity.Null;
	}

	public void Dispose()
	{
		transforms.Dispose();
	}
}
