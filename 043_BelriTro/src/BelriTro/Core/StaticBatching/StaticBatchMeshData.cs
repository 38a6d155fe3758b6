/*
 * Asset holding a mesh list that stays serialized though hidden from the inspector.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BelriTro.Core.StaticBatching
{
	public class StaticBatchMeshData : ScriptableObject
	{
		[HideInInspector]
		public List<Mesh> SubMeshes;
	}
}
