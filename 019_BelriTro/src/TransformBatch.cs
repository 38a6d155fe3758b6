using System;
using System.Collections.Generic;
using BelriTro.ObjectModel;
using Unity.Entities;
using UnityEngine;
using UnityEngine.Jobs;

/// <summary>
/// The transforms of the tracked entities, each at an index that stays until it is removed (a
/// removed index is taken again by a later Add). A transform's entity is the one its GameObject's
/// EntityReference names as it is added, kept with its index (the GameObject may be gone by Remove).
/// </summary>
public sealed class TransformBatch : IDisposable
{
	private readonly Stack<int> freeIndices = new Stack<int>();

	private TransformAccessArray transforms = new TransformAccessArray(64);

	private readonly List<Entity> entities = new List<Entity>();

	public TransformAccessArray Transforms => transforms;

	public int Count => transforms.length - freeIndices.Count;

	public int Add(Transform transform)
	{
		EntityReference reference = (object)transform != null ? transform.GetComponent<EntityReference>() : null;
		Entity entity = (object)reference != null ? reference.entity : Entity.Null;
		if (freeIndices.Count > 0)
		{
			int index = freeIndices.Pop();
			transforms[index] = transform;
			entities[index] = entity;
			return index;
		}
		transforms.Add(transform);
		entities.Add(entity);
		return transforms.length - 1;
	}

	/// <summary>
	/// Frees the index and returns the entity of the transform that held it.
	/// </summary>
	public Entity Remove(int index)
	{
		transforms[index] = null;
		freeIndices.Push(index);
		return entities[index];
	}

	public void Dispose()
	{
		transforms.Dispose();
	}
}
