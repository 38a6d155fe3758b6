/*
 * Read-only source of each bone's position, rotation and weight, looked up by bone index.
 */
using UnityEngine;

public interface BoneSettings
{
	int PoseCount { get; }

	Vector3 GetBonePosition(int boneIndex);

	Quaternion GetBoneRotation(int boneIndex);

	float GetBoneWeight(int boneIndex);
}
