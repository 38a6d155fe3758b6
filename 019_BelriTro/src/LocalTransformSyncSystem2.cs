/*
 * Copies local pose and scale from ECS components onto UnityEngine Transforms on each update. For
 * each of three queries (pose, uniform scale, deformable scale), Gather reads every entity's
 * PoseInput.Index. It keeps the entities whose index selects a non-null transform in
 * resourceScope's TransformAccessArray. It loads those transforms into this system's own array in
 * the same order as the returned entities, so job index i pairs entity i with transform i. The
 * three target arrays exist only between OnStartRunning and OnStopRunning.
 */
using BelriTro.Components;
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using UnityEngine.Jobs;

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

	private TransformAccessArray poseTransforms;

	private TransformAccessArray uniformScaleTransforms;

	private TransformAccessArray deformableScaleTransforms;

	public void InitReferences(ReferenceRegistry registry)
	{
		resourceScope = registry.GetService<ResourceScope>();
	}

	protected override void OnCreate()
	{
		// Each query requires the component its job reads, so the job's lookup succeeds for every
		// gathered entity.
		poseQuery = GetEntityQuery(ComponentType.ReadOnly<PoseInput>(), ComponentType.ReadOnly<LocalPoseData>());
		uniformScaleQuery = GetEntityQuery(ComponentType.ReadOnly<PoseInput>(), ComponentType.ReadOnly<LocalUniformScaleData>());
		// This query does not require LocalUniformScaleData, which is why the deformable job
		// checks HasComponent first.
		deformableScaleQuery = GetEntityQuery(ComponentType.ReadOnly<PoseInput>(), ComponentType.ReadOnly<LocalDeformableScaleData>());
	}

	protected override void OnStartRunning()
	{
		// 64 is only the initial capacity; each update's SetTransforms replaces the contents.
		poseTransforms = new TransformAccessArray(64);
		uniformScaleTransforms = new TransformAccessArray(64);
		deformableScaleTransforms = new TransformAccessArray(64);
	}

	protected override void OnStopRunning()
	{
		poseTransforms.Dispose();
		uniformScaleTransforms.Dispose();
		deformableScaleTransforms.Dispose();
	}

	/// <summary>
	/// Pose first, then uniform scale, then deformable scale (which multiplies the uniform one).
	/// Only entities holding a TransformBatch slot are synced, each to the transform in its slot.
	/// </summary>
	protected override void OnUpdate()
	{
		// resourceScope stays null if InitReferences never ran or the registry returned null; no
		// transform is touched in that case.
		if (resourceScope == null)
		{
			return;
		}
		TransformAccessArray source = resourceScope.Transforms.Transforms;
		NativeArray<Entity> entities = Gather(poseQuery, source, poseTransforms);
		// The job must complete before entities is disposed, because it reads that array during
		// Execute.
		new LocalPoseSyncJob { PoseLookup = GetComponentDataFromEntity<LocalPoseData>(true), Entities = entities }.Schedule(poseTransforms).Complete();
		entities.Dispose();
		entities = Gather(uniformScaleQuery, source, uniformScaleTransforms);
		new LocalUniformScaleSyncJob { UniformScaleLookup = GetComponentDataFromEntity<LocalUniformScaleData>(true), Entities = entities }.Schedule(uniformScaleTransforms).Complete();
		entities.Dispose();
		// This runs last, so for entities that have both scales, its product overwrites the
		// localScale that the uniform job just wrote.
		entities = Gather(deformableScaleQuery, source, deformableScaleTransforms);
		new LocalDeformableScaleSyncJob
		{
			UniformScaleLookup = GetComponentDataFromEntity<LocalUniformScaleData>(true),
			DeformableScaleLookup = GetComponentDataFromEntity<LocalDeformableScaleData>(true),
			Entities = entities
		}.Schedule(deformableScaleTransforms).Complete();
		entities.Dispose();
	}

	private NativeArray<Entity> Gather(EntityQuery query, TransformAccessArray sourceTransforms, TransformAccessArray targetTransforms)
	{
		// Both arrays come from the same query with no structural change in between, so poses[i]
		// belongs to all[i].
		NativeArray<PoseInput> poses = query.ToComponentDataArray<PoseInput>(Allocator.TempJob);
		NativeArray<Entity> all = query.ToEntityArray(Allocator.TempJob);
		// candidates copies all one-to-one, so index i still lines up with poses[i] in
		// GatherEntities.
		var candidates = new NativeList<Entity>(all.Length, Allocator.TempJob);
		foreach (Entity entity in all)
		{
			candidates.Add(entity);
		}
		// The returned array is allocated with TempJob; OnUpdate disposes it after the job.
		NativeArray<Entity> entities = GatherEntities(poses, candidates, sourceTransforms, targetTransforms);
		candidates.Dispose();
		all.Dispose();
		poses.Dispose();
		return entities;
	}

	private NativeArray<Entity> GatherEntities(NativeArray<PoseInput> poses, NativeList<Entity> candidates, TransformAccessArray sourceTransforms, TransformAccessArray targetTransforms)
	{
		var transforms = new System.Collections.Generic.List<UnityEngine.Transform>();
		var gathered = new NativeList<Entity>(candidates.Length, Allocator.Temp);
		for (int i = 0; i < candidates.Length; i++)
		{
			int index = poses[i].Index;
			// Suppose the source length is 10: an index of -1 or 10 is skipped, and so is index 3
			// if its Transform has been destroyed. That entity is then not synced this update.
			if (index >= 0 && index < sourceTransforms.length && sourceTransforms[index] != null)
			{
				transforms.Add(sourceTransforms[index]);
				gathered.Add(candidates[i]);
			}
		}
		// SetTransforms replaces the whole array, so its length equals the gathered count and the
		// job runs once per kept entity.
		targetTransforms.SetTransforms(transforms.ToArray());
		// gathered is a Temp allocation, which cannot be passed to a job, so its contents are
		// copied into a TempJob array.
		var entities = new NativeArray<Entity>(gathered.AsArray(), Allocator.TempJob);
		gathered.Dispose();
		return entities;
	}

	/// <summary>
	/// Tags share the class name, with suffixes such as ".Sync" and ".Job".
	/// </summary>
	static LocalTransformSyncSystem2()
	{
		Log = LogManager.GetOrAddTag(nameof(LocalTransformSyncSystem2));
		SyncLog = LogManager.GetOrAddTag(nameof(LocalTransformSyncSystem2) + ".Sync");
		JobLog = LogManager.GetOrAddTag(nameof(LocalTransformSyncSystem2) + ".Job");
		GatherLog = LogManager.GetOrAddTag(nameof(LocalTransformSyncSystem2) + ".Gather");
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
			LocalPoseData pose = PoseLookup[Entities[index]];
			transform.localPosition = new UnityEngine.Vector3(pose.localPosition.x, pose.localPosition.y, pose.localPosition.z);
			// localRotation.value is passed through in x, y, z, w order.
			transform.localRotation = new UnityEngine.Quaternion(pose.localRotation.value.x, pose.localRotation.value.y, pose.localRotation.value.z, pose.localRotation.value.w);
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
			float scale = UniformScaleLookup[Entities[index]].localUniformScale;
			transform.localScale = new UnityEngine.Vector3(scale, scale, scale);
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
			Entity entity = Entities[index];
			float uniform = UniformScaleLookup.HasComponent(entity) ? UniformScaleLookup[entity].localUniformScale : 1f;
			// For example, a deformable scale of (2, 1, 0.5) with a uniform scale of 3 gives (6,
			// 3, 1.5). With no uniform component, the multiplier is 1 and the scale stays (2, 1,
			// 0.5).
			Unity.Mathematics.float3 scale = DeformableScaleLookup[entity].localDeformableScale * uniform;
			transform.localScale = new UnityEngine.Vector3(scale.x, scale.y, scale.z);
		}
	}
}
