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
	/// Not created automatically, so it runs only where it is created and updated explicitly.
	/// </summary>
	[global::DisableAutoCreation]
	public class DebugPostDeserializeRemoveOrphanedSplinePoints : BaseSystem
	{
		private EntityQuery query;

		private EntityQuery DebugPostDeserializeRemoveOrphanedSplinePoints_LambdaJob_0_Query;

		private ComponentTypeHandle<SplinePointParentData> __BelriTro_Components_SplinePointParentData_RO_ComponentTypeHandle;

		protected override void OnUpdate()
		{
		}

		/// <summary>
		/// Calls compile away outside the editor and development builds.
		/// </summary>
		[Conditional("UNITY_EDITOR")]
		[Conditional("DEVELOPMENT_BUILD")]
		private static void TraceEntity(Entity entity)
		{
		}

		private EntityCommandBufferSystem GetCommandBufferSystem()
		{
			return null;
		}

		/// <summary>
		/// Queues changes through the command buffer instead of changing entities inside the job.
		/// </summary>
		private JobHandle ScheduleLambdaJob(EntityCommandBuffer ecb, ComponentDataFromEntity<SplineShapeData> splineDataRO, JobHandle __inputDependency)
		{
			return default(JobHandle);
		}

		protected internal override void OnCreateForCompiler()
		{
		}

		[NoAlias]
		[BurstCompile]
		private struct DebugPostDeserializeRemoveOrphanedSplinePoints_LambdaJob_0_Job : IJobEntityBatch
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			private void ProcessPoint(Entity entity, [NoAlias] in SplinePointParentData point)
			{
			}

			public void Execute(ArchetypeChunk chunk, int batchIndex)
			{
			}

			/// <summary>
			/// Entity changes go through this buffer because entities cannot be changed from inside
			/// the job.
			/// </summary>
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
