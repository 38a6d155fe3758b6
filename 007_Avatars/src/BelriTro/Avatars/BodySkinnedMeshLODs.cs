/*
 * Wraps a skinned mesh renderer array in a Unity-serializable struct.
 */
using System;
using UnityEngine;

namespace BelriTro.Avatars
{
	[Serializable]
	public struct BodySkinnedMeshLODs
	{
		// Fields
		public SkinnedMeshRenderer[] LODs; // 0x0
	}
}
