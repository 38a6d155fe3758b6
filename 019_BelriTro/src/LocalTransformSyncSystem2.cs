using BelriTro.Components;
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using UnityEngine.Jobs;

/// <summary>
/// Runs three transform-sync passes, one each for pose, uniform scale and deformable scale, each
/// with its own query and transform array.
/// </summary>
[Throttle]
public class LocalTransformSyncSystem2 : GameSystemBase, IReferenceInitializer
{
	private static readonly LogChannel Log;

	private static readonly LogChannel SyncLog;

	private static readonly LogChannel JobLog;

	private static readonly LogChannel GatherLog;

	private ResourceScope resourceScope;

	private EntityQuery poseQuery;

	private EntityQuery uniformScaleQuery;

	private EntityQuery deformableScaleQuery;

	/// <summary>
	/// Each transform array must line up index for index with the entity array handed to the
	/// matching job.
	/// </summary>
	private TransformAccessArray poseTransforms;

	private TransformAccessArray uniformScaleTransforms;

	private TransformAccessArray deformableScaleTransforms;

	public void InitReferences(ReferenceRegistry registry)
	{
	}

	protected override void OnCreate()
	{
	}

	protected override void OnStartRunning()
	{
	}

	protected override void OnStopRunning()
	{
	}

	protected override void OnUpdate()
	{
	}

	/// <summary>
	/// Returns the entities whose transforms were gathered, in the same order as the target
	/// transforms the jobs receive.
	/// </summary>
	private NativeArray<Entity> GatherEntities(NativeArray<PoseInput> poses, NativeList<Entity> candidates, TransformAccessArray sourceTransforms, TransformAccessArray targetTransforms)
	{
		return default(NativeArray<Entity>);
	}

	static LocalTransformSyncSystem2()
	{
	}

	[BurstCompile]
	private struct LocalPoseSyncJob : IJobParallelForTransform
	{
		[ReadOnly]
		public ComponentDataFromEntity<LocalPoseData> PoseLookup;

		[ReadOnly]
		public NativeArray<Entity> Entities;

		public void Execute(int index, TransformAccess transform)
		{
		}
	}

	[BurstCompile]
	private struct LocalUniformScaleSyncJob : IJobParallelForTransform
	{
		[ReadOnly]
		public ComponentDataFromEntity<LocalUniformScaleData> UniformScaleLookup;

		[ReadOnly]
		public NativeArray<Entity> Entities;

		public void Execute(int index, TransformAccess transform)
		{
		}
	}

	[BurstCompile]
	private struct LocalDeformableScaleSyncJob : IJobParallelForTransform
	{
		[ReadOnly]
		public ComponentDataFromEntity<LocalUniformScaleData> UniformScaleLookup;

		[ReadOnly]
		public ComponentDataFromEntity<LocalDeformableScaleData> DeformableScaleLookup;

		[ReadOnly]
		public NativeArray<Entity> Entities;

		public void Execute(int index, TransformAccess transform)
		{
		}
	}
}
