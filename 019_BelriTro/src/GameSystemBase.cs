using System;
using Unity.Entities;

/// <summary>
/// The object model's system base: Unity's SystemBase with the calls its systems make.
/// </summary>
public abstract class GameSystemBase : Unity.Entities.SystemBase
{
	/// <summary>
	/// A query from one description (the stand-in world builds no union of several).
	/// </summary>
	protected internal EntityQuery GetEntityQuery(params EntityQueryDesc[] queryDesc)
	{
		if (queryDesc.Length != 1)
		{
			throw new NotSupportedException("A query here takes one EntityQueryDesc.");
		}
		return GetEntityQueryInternal(queryDesc[0]);
	}

	public EntityTypeHandle GetEntityTypeHandle()
	{
		return EntityManager.GetEntityTypeHandle();
	}

	public ComponentTypeHandle<T> GetComponentTypeHandle<T>(bool isReadOnly = false)
	{
		return EntityManager.GetComponentTypeHandle<T>(isReadOnly);
	}

	public ComponentDataFromEntity<T> GetComponentDataFromEntity<T>(bool isReadOnly = false)
	{
		return EntityManager.GetComponentDataFromEntity<T>(isReadOnly);
	}

	public BufferFromEntity<T> GetBufferFromEntity<T>(bool isReadOnly = false) where T : struct, IBufferElementData
	{
		return EntityManager.GetBufferFromEntity<T>(isReadOnly);
	}
}
