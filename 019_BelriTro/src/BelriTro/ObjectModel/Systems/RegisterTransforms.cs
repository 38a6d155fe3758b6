/*
 * Keeps a slot in the shared TransformBatch for each entity that has a Transform and a
 * TransformTrackingTag, and stores that slot's index in the entity's PoseInput component. Each
 * update first releases the slots of entities that lost the tracking tag or the Transform. It then
 * adds slots for tracked entities not yet tagged RegisteredTransformTag, and in editor builds it
 * logs any entity still holding index -1. The batch comes from a ResourceScope service set by
 * InitReferences, and until then updates and shutdown do nothing. When the system stops running,
 * the slots of all entities with PoseInput are released.
 */
using System;
using System.Diagnostics;
using Unity.Collections;
using Unity.Entities;
using UnityEngine;

namespace BelriTro.ObjectModel.Systems
{
	[Throttle]
	public class RegisterTransforms : GameSystemBase, IReferenceInitializer
	{
		private static readonly LogChannel log = LogManager.GetOrAddTag(nameof(RegisterTransforms));

		/// <summary>
		/// Set only through InitReferences; while it is null, OnUpdate and OnStopRunning return at
		/// once.
		/// </summary>
		private ResourceScope embodiedTransforms;

		private EntityQuery allTransforms;

		private EntityQuery addNewTransforms;

		private EntityQuery removeOldTransforms;

		private EntityQuery removeLostTransforms;

		private EntityQuery clearTransforms;

		private EntityQuery RegisterTransforms_LambdaJob_0_Query;

		/// <summary>
		/// Read-only handle used by the editor-only check job; OnCreateForCompiler assigns it
		/// again.
		/// </summary>
		private ComponentTypeHandle<PoseInput> arrayIndexTypeHandle;

		public void InitReferences(ReferenceRegistry services)
		{
			embodiedTransforms = services.GetService<ResourceScope>();
		}

		protected override void OnCreate()
		{
			allTransforms = GetEntityQuery(new EntityQueryDesc[1]
			{
			new EntityQueryDesc
			{
				All = new ComponentType[1]
				{
					ComponentType.ReadOnly<RegisteredTransformTag>()
				}
			}
			});
			addNewTransforms = GetEntityQuery(new EntityQueryDesc[1]
			{
			new EntityQueryDesc
			{
				All = new ComponentType[2]
				{
					ComponentType.ReadOnly<Transform>(),
					ComponentType.ReadOnly<TransformTrackingTag>()
				},
				None = new ComponentType[1]
				{
					ComponentType.ReadOnly<RegisteredTransformTag>()
				}
			}
			});
			// These are entities that still have a slot index but have lost Transform or
			// TransformTrackingTag (one query each: None matches only entities lacking all it lists).
			removeOldTransforms = GetEntityQuery(new EntityQueryDesc[1]
			{
			new EntityQueryDesc
			{
				All = new ComponentType[1]
				{
					ComponentType.ReadOnly<PoseInput>()
				},
				None = new ComponentType[1]
				{
					ComponentType.ReadOnly<TransformTrackingTag>()
				}
			}
			});
			removeLostTransforms = GetEntityQuery(new EntityQueryDesc[1]
			{
			new EntityQueryDesc
			{
				All = new ComponentType[1]
				{
					ComponentType.ReadOnly<PoseInput>()
				},
				None = new ComponentType[1]
				{
					ComponentType.ReadOnly<Transform>()
				}
			}
			});
			// Matches every entity holding a slot index, so OnStopRunning can release them all.
			clearTransforms = GetEntityQuery(new EntityQueryDesc[1]
			{
			new EntityQueryDesc
			{
				All = new ComponentType[1]
				{
					ComponentType.ReadOnly<PoseInput>()
				}
			}
			});
			// Entities with both a slot index and a Transform, walked by the editor-only check for
			// index -1.
			RegisterTransforms_LambdaJob_0_Query = GetEntityQuery(new EntityQueryDesc[1]
			{
			new EntityQueryDesc
			{
				All = new ComponentType[2]
				{
					ComponentType.ReadOnly<PoseInput>(),
					ComponentType.ReadOnly<Transform>()
				}
			}
			});
			arrayIndexTypeHandle = GetComponentTypeHandle<PoseInput>(isReadOnly: true);
		}

		protected override void OnUpdate()
		{
			ResourceScope embodiedTransforms = this.embodiedTransforms;
			if (embodiedTransforms == null)
			{
				return;
			}

			// Any exception from the removals, the additions or the check is logged here and ends
			// this update's pass.
			try
			{
				TransformBatch accessList = embodiedTransforms.Transforms;
				RemoveTransforms(removeOldTransforms, accessList);
				RemoveTransforms(removeLostTransforms, accessList);
				AddTransforms(addNewTransforms, accessList);
				DebugLogUninitializedTransformAccessArrayIndex();
			}
			catch (Exception ex)
			{
				log.Error(GetType().Name + " Exception:\n" + ex);
			}
		}

		private void AddTransforms(EntityQuery query, TransformBatch accessList)
		{
			// The TempJob array is disposed in finally, so it is freed even if registering throws;
			// that exception is logged here and not passed up to OnUpdate.
			NativeArray<Entity> entities = query.ToEntityArray(Allocator.TempJob);
			try
			{
				AddNewTransforms(entities, accessList);
			}
			catch (Exception ex)
			{
				log.Error(GetType().Name + " Exception:\n" + ex);
			}
			finally
			{
				entities.Dispose();
			}
		}

		private void RemoveTransforms(EntityQuery query, TransformBatch accessList)
		{
			// The stored indices are copied out first, because RemoveOldTransforms writes -1 back
			// through transformAccess while it walks them.
			NativeArray<PoseInput> chunkComponentDataArray = query.ToComponentDataArray<PoseInput>(Allocator.TempJob);
			ComponentDataFromEntity<PoseInput> transformAccess = GetComponentDataFromEntity<PoseInput>();
			RemoveOldTransforms(chunkComponentDataArray, transformAccess, accessList);
			chunkComponentDataArray.Dispose();
			// Their slots are released, so the entities lose RegisteredTransformTag and are registered
			// again once addNewTransforms matches them.
			using (NativeArray<Entity> entities = query.ToEntityArray(Allocator.TempJob))
			{
				foreach (Entity entity in entities)
				{
					EntityManager.RemoveComponent<RegisteredTransformTag>(entity);
				}
			}
		}

		/// <summary>
		/// Releases the slots of every entity with PoseInput when the system stops running, through
		/// the same path as the per-update removals.
		/// </summary>
		protected override void OnStopRunning()
		{
			ResourceScope embodiedTransforms = this.embodiedTransforms;
			if (embodiedTransforms == null)
			{
				return;
			}

			try
			{
				RemoveTransforms(clearTransforms, embodiedTransforms.Transforms);
			}
			catch (Exception ex)
			{
				log.Error(GetType().Name + " Exception:\n" + ex);
			}
		}

		/// <summary>
		/// PoseInput and RegisteredTransformTag are added in bulk before the
		/// ComponentDataFromEntity lookups are taken, so the lookups see the new components. Each
		/// entity's Transform is then appended to the batch, and the returned slot index is written
		/// into its PoseInput.
		/// </summary>
		private void AddNewTransforms(NativeArray<Entity> entities, TransformBatch accessList)
		{
			EntityManager.AddComponent(entities, ComponentType.ReadWrite<PoseInput>());
			EntityManager.AddComponent(entities, ComponentType.ReadWrite<RegisteredTransformTag>());
			ComponentDataFromEntity<PoseInput> transformAccess = GetComponentDataFromEntity<PoseInput>();
			ComponentDataFromEntity<Transform> transformValue = GetComponentDataFromEntity<Transform>();
			int length = entities.Length;
			for (int i = 0; i < length; i++)
			{
				Entity entity = entities[i];
				// The entity stores the index returned by Add, which RemoveOldTransforms later
				// passes back to Remove. The entity has just gained PoseInput and
				// RegisteredTransformTag, so addNewTransforms does not match it again.
				transformAccess[entity] = new PoseInput
				{
					Index = accessList.Add(transformValue[entity])
				};
			}
		}

		/// <summary>
		/// Releases each listed slot, walking from the last entry to the first. Negative indices
		/// are skipped, which matters because a released entity keeps PoseInput set to -1 and so
		/// stays in removeOldTransforms or removeLostTransforms. For example, an entity with Index
		/// 3 that loses its Transform is removed from slot 3 and set to -1 on one update, and is
		/// skipped on every later one. The entity that Remove returns for the slot is the one given
		/// -1.
		/// </summary>
		internal static void RemoveOldTransforms(NativeArray<PoseInput> arrayIndices, ComponentDataFromEntity<PoseInput> transformAccess, TransformBatch accessList)
		{
			for (int num = arrayIndices.Length - 1; num >= 0; num--)
			{
				int index = arrayIndices[num].Index;
				if (index < 0)
				{
					continue;
				}

				Entity entity = accessList.Remove(index);
				transformAccess[entity] = new PoseInput(-1);
			}
		}

		private static void DebugLogRemove(int index, TransformBatch accessList)
		{
		}

		/// <summary>
		/// Conditional means calls to this method are dropped unless UNITY_EDITOR is defined, so
		/// the check job does not run in other builds.
		/// </summary>
		[Conditional("UNITY_EDITOR")]
		private void DebugLogUninitializedTransformAccessArrayIndex()
		{
			RegisterTransforms_LambdaJob_0_Execute();
		}

		private void RegisterTransforms_LambdaJob_0_Execute()
		{
			// Runs on the calling thread over RegisterTransforms_LambdaJob_0_Query, passing this
			// system so the job can reach its EntityManager for managed Transform access.
			new RegisterTransforms_LambdaJob_0_Job
			{
				__this = this,
				__entityTypeHandle = GetEntityTypeHandle(),
				__arrayIndexTypeHandle = arrayIndexTypeHandle,
				__transformTypeHandle = GetComponentTypeHandle<Transform>()
			}.Run(RegisterTransforms_LambdaJob_0_Query);
		}

		protected internal override void OnCreateForCompiler()
		{
			base.OnCreateForCompiler();
			arrayIndexTypeHandle = GetComponentTypeHandle<PoseInput>(isReadOnly: true);
		}

		private struct RegisterTransforms_LambdaJob_0_Job : IJobEntityBatch
		{
			public RegisterTransforms __this;

			[ReadOnly]
			public EntityTypeHandle __entityTypeHandle;

			[ReadOnly]
			public ComponentTypeHandle<PoseInput> __arrayIndexTypeHandle;

			public ComponentTypeHandle<Transform> __transformTypeHandle;

			public void Execute(ArchetypeChunk chunk, int batchIndex)
			{
				NativeArray<Entity> entities = chunk.GetNativeArray(__entityTypeHandle);
				NativeArray<PoseInput> arrayIndices = chunk.GetNativeArray(__arrayIndexTypeHandle);
				// Transform is a managed component, so it is read through an accessor tied to the
				// system's EntityManager rather than through a NativeArray.
				ManagedComponentAccessor<Transform> transforms = chunk.GetManagedComponentAccessor(__transformTypeHandle, __this.EntityManager);
				int count = chunk.Count;
				for (int i = 0; i < count; i++)
				{
					PoseInput arrayIndex = arrayIndices[i];
					OriginalLambdaBody(entities[i], in arrayIndex, transforms[i]);
				}
			}

			private void OriginalLambdaBody(Entity entity, in PoseInput arrayIndex, Transform transform)
			{
				// Only -1 is reported; this is the value RemoveOldTransforms writes when a slot is
				// released.
				if (arrayIndex.Index == -1)
				{
					log.Error("Transform access array index is not initialized for " + entity);
				}
			}
		}
	}
}
