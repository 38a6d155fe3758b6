/*
 * Creates a read-only query for entities holding component T when the system is created; its
 * update does nothing.
 */
using Unity.Entities;
using UnityEngine;
using UnityEngine.Scripting;

[Preserve]
internal sealed class TypedQuerySystem<T> : GameSystemBase where T : struct
{
	protected override void OnCreate()
	{
		this.query = base.GetEntityQuery(new ComponentType[]
		{
			ComponentType.ReadOnly<T>()
		});
	}

	protected override void OnUpdate()
	{
	}

	private EntityQuery query;
}
