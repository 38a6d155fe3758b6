/*
 * Unity component holding batching options and three hidden lists of renderers, LOD groups and
 * batch objects; it has no methods, so other code must read and fill these fields.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BelriTro.Core.StaticBatching
{
	public class StaticBatchManager : MonoBehaviour
	{
		public bool UseSpacePartition;

		/// <summary>
		/// A plain float; nothing here checks that it is positive or links it to UseSpacePartition.
		/// </summary>
		public float SpacePartitionCubeSize;

		public bool ForceLOD0;

		public bool OnlyBatchProBuilderMeshes;

		public bool SplitOriginalSubmeshes;

		public bool StripToJustUV0;

		/// <summary>
		/// HideInInspector keeps this public list serialized but hidden from the Inspector.
		/// </summary>
		[HideInInspector]
		public List<MeshRenderer> originalAssets;

		[HideInInspector]
		public List<LODGroup> originalLodGroups;

		[HideInInspector]
		public List<GameObject> staticBatches;
	}
}
