/*
 * Queues destruction of every entity with SplinePointParentData whose spline entity has no
 * SplineShapeData. OnCreateForCompiler builds the read-only query and type handle that the job
 * uses, so it must run before OnUpdate. OnUpdate takes a command buffer from
 * EndSimulationEntityCommandBufferSystem, schedules the chunk job over the query and waits for it
 * to finish. The entities are removed only when that buffer system plays the buffer back.
 */
using BelriTro.Components;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;

namespace BelriTro.ObjectModel.Systems
{
	/// <summary>
	/// DisableAutoCreation stops the world from creating this system on its own, so it runs only
	/// after something adds it explicitly.
	/// </summary>
	[global::DisableAutoCreation]
	public class DebugPostDeserializeRemoveOrphanedSplinePoints : BaseSystem
	{
		private EntityQuery query;

		private EntityQuery DebugPostDeserializeRemoveOrphanedSplinePoints_LambdaJob_0_Query;

		private ComponentTypeHandle<SplinePointParentData> __BelriTro_Components_SplinePointParentData_RO_ComponentTypeHandle;

		/// <summary>
		/// Destroys, at the command buffer system's next update, each spline point whose spline has no
		/// SplineShapeData.
		/// </summary>
		protected override void OnUpdate()
		{
			EntityCommandBuffer ecb = GetCommandBufferSystem().CreateCommandBuffer();
			// The default JobHandle gives the job no input dependency. Complete blocks until every
			// DestroyEntity has been recorded, before the buffer can be played back.
			ScheduleLambdaJob(ecb, GetComponentDataFromEntity<SplineShapeData>(true), default(JobHandle)).Complete();
		}

		[Conditional("UNITY_EDITOR")]
		[Conditional("DEVELOPMENT_BUILD")]
		private static void TraceEntity(Entity entity)
		{
		}

		private EntityCommandBufferSystem GetCommandBufferSystem()
		{
			return World.GetOrCreateSystem<EndSimulationEntityCommandBufferSystem>();
		}

		private JobHandle ScheduleLambdaJob(EntityCommandBuffer ecb, ComponentDataFromEntity<SplineShapeData> splineDataRO, JobHandle __inputDependency)
		{
			return new DebugPostDeserializeRemoveOrphanedSplinePoints_LambdaJob_0_Job
			{
				CommandBuffer = ecb,
				splineDataRO = splineDataRO,
				__entityTypeHandle = GetEntityTypeHandle(),
				__pointTypeHandle = __BelriTro_Components_SplinePointParentData_RO_ComponentTypeHandle
			}.Schedule(DebugPostDeserializeRemoveOrphanedSplinePoints_LambdaJob_0_Query, __inputDependency);
		}

		protected internal override void OnCreateForCompiler()
		{
			DebugPostDeserializeRemoveOrphanedSplinePoints_LambdaJob_0_Query = GetEntityQuery(ComponentType.ReadOnly<SplinePointParentData>());
			query = DebugPostDeserializeRemoveOrphanedSplinePoints_LambdaJob_0_Query;
			__BelriTro_Components_SplinePointParentData_RO_ComponentTypeHandle = GetComponentTypeHandle<SplinePointParentData>(true);
		}

		[NoAlias]
		[BurstCompile]
		private struct DebugPostDeserializeRemoveOrphanedSplinePoints_LambdaJob_0_Job : IJobEntityBatch
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			private void ProcessPoint(Entity entity, [NoAlias] in SplinePointParentData point)
			{
				// HasComponent is false both when point.spline has been destroyed and when it
				// still exists without SplineShapeData, so either case counts as orphaned.
				if (!splineDataRO.HasComponent(point.spline))
				{
					TraceEntity(entity);
					CommandBuffer.DestroyEntity(entity);
				}
			}

			public void Execute(ArchetypeChunk chunk, int batchIndex)
			{
				NativeArray<Entity> entities = chunk.GetNativeArray(__entityTypeHandle);
				NativeArray<SplinePointParentData> points = chunk.GetNativeArray(__pointTypeHandle);
				// entities[i] and points[i] come from the same chunk row, so each point is checked
				// together with its own entity.
				for (int i = 0; i < chunk.Count; i++)
				{
					ProcessPoint(entities[i], points[i]);
				}
			}

			public EntityCommandBuffer CommandBuffer;

			[ReadOnly]
			public ComponentDataFromEntity<SplineShapeData> splineDataRO;

			[ReadOnly]
			public EntityTypeHandle __entityTypeHandle;

			[ReadOnly]
			public ComponentTypeHandle<SplinePointParentData> __pointTypeHandle;
		}
	}
}
