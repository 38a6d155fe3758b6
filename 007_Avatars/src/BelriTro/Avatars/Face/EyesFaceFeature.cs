using System;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace BelriTro.Avatars.Face
{
	// Token: 0x02000035 RID: 53
	public sealed class EyesFaceFeature : SymmetricalFaceFeature
	{
		// Token: 0x17000074 RID: 116
		// (get) Token: 0x060000F5 RID: 245
		public override FaceFeatureType FaceFeatureType { get; } = FaceFeatureType.Eyes;

		// Token: 0x17000075 RID: 117
		// (get) Token: 0x060000F6 RID: 246
		// (set) Token: 0x060000F7 RID: 247
		public Vector2 JitteredEyeGleamOffsetLeft { get; private set; }

		// Token: 0x17000076 RID: 118
		// (get) Token: 0x060000F8 RID: 248
		// (set) Token: 0x060000F9 RID: 249
		public Vector2 JitteredEyeGleamOffsetRight { get; private set; }

		// Token: 0x17000077 RID: 119
		// (get) Token: 0x060000FA RID: 250
		// (set) Token: 0x060000FB RID: 251
		public Vector2 JitteredEyeGleamScaleLeft { get; private set; }

		// Token: 0x17000078 RID: 120
		// (get) Token: 0x060000FC RID: 252
		// (set) Token: 0x060000FD RID: 253
		public Vector2 JitteredEyeGleamScaleRight { get; private set; }

		// Token: 0x04000178 RID: 376
		public Vector2 MaxGleamJitterScale;

		// Token: 0x04000179 RID: 377
		public Vector2 MaxGleamJitterOffsetAnchors;

		// Token: 0x0400017A RID: 378
		public bool JitterGleamSymmetrically;

		// Token: 0x060000FE RID: 254
		public override void NewJitter()
		{
			// insideUnitCircle has length of at most 1, so each offset component stays within plus
			// or minus MaxGleamJitterOffsetAnchors. For example, a max of (0.1, 0.2) keeps x
			// within ±0.1 and y within ±0.2.
			JitteredEyeGleamOffsetLeft = MaxGleamJitterOffsetAnchors * UnityEngine.Random.insideUnitCircle;
			JitteredEyeGleamOffsetRight = MaxGleamJitterOffsetAnchors * UnityEngine.Random.insideUnitCircle;
			// Random.value minus 0.5 lies in [-0.5, 0.5], so the scale jitter is at most half of
			// MaxGleamJitterScale; a max of 0.4 gives ±0.2.
			JitteredEyeGleamScaleLeft = MaxGleamJitterScale * (UnityEngine.Random.value - 0.5f);
			JitteredEyeGleamScaleRight = MaxGleamJitterScale * (UnityEngine.Random.value - 0.5f);
			// When symmetric, the right offset mirrors the left x while keeping its own random y,
			// and the left scale copies the right scale. The left and right values drawn earlier
			// are partly discarded.
			if (JitterGleamSymmetrically)
			{
				JitteredEyeGleamOffsetRight = new Vector2(-JitteredEyeGleamOffsetLeft.x, JitteredEyeGleamOffsetRight.y);
				JitteredEyeGleamScaleLeft = JitteredEyeGleamScaleRight;
			}
		}
	}
}
