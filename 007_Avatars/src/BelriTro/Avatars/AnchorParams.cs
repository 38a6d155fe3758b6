/*
 * Describes where an item anchors on an avatar: a position centred on zero, plus hemisphere
 * offsets and rotations, serializable and compared with float tolerance. It can be built from
 * explicit values, from a rig state, or from AnchorDefaults.
 */
using System;
using UnityEngine;

namespace BelriTro.Avatars
{
	[Serializable]
	public struct AnchorParams : IEquatable<AnchorParams>
	{
		public AnchorParams(Vector2 normalizedPosition, Vector3 hemisphereOffsets, Vector3 hemisphereRotations)
		{
			this.NormalizedPosition = normalizedPosition;
			this.HemisphereOffsets = hemisphereOffsets;
			this.HemisphereRotations = hemisphereRotations;
		}

		public AnchorParams(IAvatarRigState rigState)
		{
			// Shifts the rig's 0..1 position so that 0.5 becomes 0: for example (0.75, 0.5) turns
			// into (0.25, 0).
			this.NormalizedPosition = new Vector2(rigState.NormalizedPosition.x - 0.5f, rigState.NormalizedPosition.y - 0.5f);
			this.HemisphereOffsets = rigState.HemisphereOffset;
			this.HemisphereRotations = rigState.HemisphereRotation;
		}

		public static AnchorParams Default
		{
			get
			{
				return new AnchorParams(AnchorDefaults.NormalizedPosition, AnchorDefaults.HemisphereOffsets, AnchorDefaults.HemisphereRotations);
			}
		}

		/// <summary>
		/// Positions match per axis within Mathf.Approximately, and offsets match through Vector3
		/// ==. Rotations match when they are equal to each other or when both equal
		/// AnchorDefaults.HemisphereRotations.
		/// </summary>
		public bool Equals(AnchorParams other)
		{
			bool flag = Mathf.Approximately(this.NormalizedPosition.x, other.NormalizedPosition.x) && Mathf.Approximately(this.NormalizedPosition.y, other.NormalizedPosition.y);
			bool flag2 = this.HemisphereOffsets == other.HemisphereOffsets;
			bool flag3 = this.HemisphereRotations == AnchorDefaults.HemisphereRotations;
			bool flag4 = other.HemisphereRotations == AnchorDefaults.HemisphereRotations;
			return flag && flag2 && (this.HemisphereRotations == other.HemisphereRotations || (flag3 && flag4));
		}

		public Vector2 NormalizedPosition;

		public Vector3 HemisphereOffsets;

		public Vector3 HemisphereRotations;

		/// <summary>
		/// The axes along which an anchor may move: bit 1 X, bit 2 Y, bit 4 Z.
		/// </summary>
		public static class Translations
		{
			public const ulong All = 7uL;
		}

		/// <summary>
		/// The axes about which an anchor may turn, bits as in Translations.
		/// </summary>
		public static class Rotations
		{
			/// <summary>
			/// 5 is bits 1 and 4 together, so under the layout above it covers X and Z but not Y.
			/// </summary>
			public const int All = 5;
		}
	}
}
