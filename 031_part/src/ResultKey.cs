/*
 * Indexed set of bones mapped to snapshot indices, with a root transform and first-person checks.
 */
using UnityEngine;

public interface ResultKey
{
	int BoneCount { get; }

	SnapshotIndex GetBone(int boneIndex);

	bool IsPartOfFirstPersonSkin(int boneIndex);

	Transform RootTransform { get; }

	bool IsVisibleInFirstPerson { get; }
}
