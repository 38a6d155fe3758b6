using System;
using UnityEngine;

namespace BelriTro.Avatars
{
	// Token: 0x02000031 RID: 49
	[Serializable]
	public class AnchorParamsRestrictions : IAvatarSpace
	{
		// Token: 0x04000153 RID: 339
		public bool AllowTranslation;

		// Token: 0x04000154 RID: 340
		public bool AllowRotation;

		// Token: 0x04000155 RID: 341
		public float DefaultOffsetX;

		// Token: 0x04000156 RID: 342
		public float MinXOffset = -1f;

		// Token: 0x04000157 RID: 343
		public float MaxXOffset = 1f;

		// Token: 0x04000158 RID: 344
		public float DefaultOffsetY;

		// Token: 0x04000159 RID: 345
		public float MinYOffset = -1f;

		// Token: 0x0400015A RID: 346
		public float MaxYOffset = 1f;

		// Token: 0x0400015B RID: 347
		public float DefaultOffsetZ;

		// Token: 0x0400015C RID: 348
		public float MinZOffset = -1f;

		// Token: 0x0400015D RID: 349
		public float MaxZOffset = 1f;

		// Token: 0x0400015E RID: 350
		public float DefaultRotationX;

		// Token: 0x0400015F RID: 351
		public float RightRotationFreedomX = 180f;

		// Token: 0x04000160 RID: 352
		public float LeftRotationFreedomX = 180f;

		// Token: 0x04000161 RID: 353
		public float DefaultRotationY;

		// Token: 0x04000162 RID: 354
		public float RightRotationFreedomY = 180f;

		// Token: 0x04000163 RID: 355
		public float LeftRotationFreedomY = 180f;

		// Token: 0x04000164 RID: 356
		public float DefaultRotationZ;

		// Token: 0x04000165 RID: 357
		public float RightRotationFreedomZ = 180f;

		// Token: 0x04000166 RID: 358
		public float LeftRotationFreedomZ = 180f;

		// Token: 0x04000167 RID: 359
		public float MaxUCoordinate = 1f;

		// Token: 0x04000168 RID: 360
		public float MinUCoordinate = -1f;

		// Token: 0x04000169 RID: 361
		public float MaxVCoordinate = 1f;

		// Token: 0x0400016A RID: 362
		public float MinVCoordinate = -1f;

		// Token: 0x1700005A RID: 90
		// (get) Token: 0x060000CC RID: 204
		public bool GetAllowTranslationX
		{
			// X translation needs both the AllowTranslation switch and bit 1 of
			// AnchorParams.Translations.All; the switch is checked first, so a cleared switch wins
			// over any mask value.
			get
			{
				// The mask is a static member of AnchorParams, so this answer is the same for
				// every instance that has AllowTranslation set.
				if (AllowTranslation)
				{
					return (AnchorParams.Translations.All & 1uL) != 0uL;
				}
				return false;
			}
		}

		// Token: 0x1700005B RID: 91
		// (get) Token: 0x060000CD RID: 205
		public bool GetAllowTranslationY
		{
			// Y translation is bit 2 of the same mask, gated by AllowTranslation in the same way
			// as X.
			get
			{
				if (AllowTranslation)
				{
					return (AnchorParams.Translations.All & 2uL) != 0uL;
				}
				return false;
			}
		}

		// Token: 0x1700005C RID: 92
		// (get) Token: 0x060000CE RID: 206
		public bool GetAllowTranslationZ
		{
			// Z translation is bit 4 of the mask; with All equal to 7 and AllowTranslation set, X,
			// Y and Z are all allowed.
			get
			{
				if (AllowTranslation)
				{
					return (AnchorParams.Translations.All & 4uL) != 0uL;
				}
				return false;
			}
		}

		// Token: 0x1700005D RID: 93
		// (get) Token: 0x060000CF RID: 207
		public bool GetAllowRotationX
		{
			// Rotation about X needs AllowRotation and bit 1 of AnchorParams.Rotations.All, which
			// is tested with an int mask rather than the ulong one used for translations.
			get
			{
				if (AllowRotation)
				{
					return (AnchorParams.Rotations.All & 1) != 0;
				}
				return false;
			}
		}

		// Token: 0x1700005E RID: 94
		// (get) Token: 0x060000D0 RID: 208
		public bool GetAllowRotationY
		{
			// Rotation about Y is bit 2 of the rotation mask, gated by AllowRotation.
			get
			{
				if (AllowRotation)
				{
					return (AnchorParams.Rotations.All & 2) != 0;
				}
				return false;
			}
		}

		// Token: 0x1700005F RID: 95
		// (get) Token: 0x060000D1 RID: 209
		public bool GetAllowRotationZ
		{
			// Rotation about Z is bit 4 of the rotation mask; with All equal to 5, only X and Z
			// pass.
			get
			{
				if (AllowRotation)
				{
					return (AnchorParams.Rotations.All & 4) != 0;
				}
				return false;
			}
		}

		// Token: 0x17000060 RID: 96
		// (get) Token: 0x060000D2 RID: 210
		public bool GetAllowTranslations => AllowTranslation;

		// Token: 0x17000061 RID: 97
		// (get) Token: 0x060000D3 RID: 211
		public bool GetAllowRotations => AllowRotation;

		// Token: 0x17000062 RID: 98
		// (get) Token: 0x060000D4 RID: 212
		private float GetDefaultOffsetX => DefaultOffsetX;

		// Token: 0x17000063 RID: 99
		// (get) Token: 0x060000D5 RID: 213
		private float GetMinXOffset => MinXOffset;

		// Token: 0x17000064 RID: 100
		// (get) Token: 0x060000D6 RID: 214
		private float GetMaxXOffset => MaxXOffset;

		// Token: 0x17000065 RID: 101
		// (get) Token: 0x060000D7 RID: 215
		private float GetDefaultOffsetY => DefaultOffsetY;

		// Token: 0x17000066 RID: 102
		// (get) Token: 0x060000D8 RID: 216
		private float GetMinYOffset => MinYOffset;

		// Token: 0x17000067 RID: 103
		// (get) Token: 0x060000D9 RID: 217
		private float GetMaxYOffset => MaxYOffset;

		// Token: 0x17000068 RID: 104
		// (get) Token: 0x060000DA RID: 218
		private float GetDefaultOffsetZ => DefaultOffsetZ;

		// Token: 0x17000069 RID: 105
		// (get) Token: 0x060000DB RID: 219
		private float GetMinZOffset => MinZOffset;

		// Token: 0x1700006A RID: 106
		// (get) Token: 0x060000DC RID: 220
		private float GetMaxZOffset => MaxZOffset;

		// Token: 0x1700006B RID: 107
		// (get) Token: 0x060000DD RID: 221
		private float GetDefaultRotationX => DefaultRotationX;

		// Token: 0x1700006C RID: 108
		// (get) Token: 0x060000DE RID: 222
		private float GetRightRotationFreedomX => RightRotationFreedomX;

		// Token: 0x1700006D RID: 109
		// (get) Token: 0x060000DF RID: 223
		private float GetLeftRotationFreedomX => LeftRotationFreedomX;

		// Token: 0x1700006E RID: 110
		// (get) Token: 0x060000E0 RID: 224
		public float GetMaxUCoordinate => MaxUCoordinate;

		// Token: 0x1700006F RID: 111
		// (get) Token: 0x060000E1 RID: 225
		public float GetMinUCoordinate => MinUCoordinate;

		// Token: 0x17000070 RID: 112
		// (get) Token: 0x060000E2 RID: 226
		private float GetMaxVCoordinate => MaxVCoordinate;

		// Token: 0x17000071 RID: 113
		// (get) Token: 0x060000E3 RID: 227
		private float GetMinVCoordinate => MinVCoordinate;

		// Token: 0x060000E5 RID: 229
		/// <summary>
		/// Keeps the position inside the U and V range, each allowed offset inside its Min and Max
		/// and each allowed rotation within its freedoms around the default (Right above it, Left
		/// below); what is not allowed takes its default.
		/// </summary>
		public AnchorParams ClampParams(AnchorParams anchorParams)
		{
			Vector2 position = new Vector2(Mathf.Clamp(anchorParams.NormalizedPosition.x, GetMinUCoordinate, GetMaxUCoordinate), Mathf.Clamp(anchorParams.NormalizedPosition.y, GetMinVCoordinate, GetMaxVCoordinate));
			Vector3 offsets = anchorParams.HemisphereOffsets;
			Vector3 offset = new Vector3(GetAllowTranslationX ? Mathf.Clamp(offsets.x, GetMinXOffset, GetMaxXOffset) : GetDefaultOffsetX, GetAllowTranslationY ? Mathf.Clamp(offsets.y, GetMinYOffset, GetMaxYOffset) : GetDefaultOffsetY, GetAllowTranslationZ ? Mathf.Clamp(offsets.z, GetMinZOffset, GetMaxZOffset) : GetDefaultOffsetZ);
			Vector3 rotations = anchorParams.HemisphereRotations;
			Vector3 rotation = new Vector3(GetAllowRotationX ? Mathf.Clamp(rotations.x, GetDefaultRotationX - GetLeftRotationFreedomX, GetDefaultRotationX + GetRightRotationFreedomX) : GetDefaultRotationX, GetAllowRotationY ? Mathf.Clamp(rotations.y, DefaultRotationY - LeftRotationFreedomY, DefaultRotationY + RightRotationFreedomY) : DefaultRotationY, GetAllowRotationZ ? Mathf.Clamp(rotations.z, DefaultRotationZ - LeftRotationFreedomZ, DefaultRotationZ + RightRotationFreedomZ) : DefaultRotationZ);
			return new AnchorParams(position, offset, rotation);
		}

		// Token: 0x060000E6 RID: 230
		/// <summary>
		/// The default offset raised to the highest offset allowed.
		/// </summary>
		public Vector3 GetHeadPosition() => new Vector3(GetDefaultOffsetX, GetMaxYOffset, GetDefaultOffsetZ);

		// Token: 0x060000E7 RID: 231
		/// <summary>
		/// The default offset, where an anchor rests.
		/// </summary>
		public Vector3 GetRootPosition() => new Vector3(GetDefaultOffsetX, GetDefaultOffsetY, GetDefaultOffsetZ);

		// Token: 0x060000E8 RID: 232
		public Vector3 ToLocalPosition(Vector3 worldPosition) => worldPosition - GetRootPosition();

		// Token: 0x060000E9 RID: 233
		public Vector3 ToWorldPosition(Vector3 localPosition) => localPosition + GetRootPosition();
	}
}
