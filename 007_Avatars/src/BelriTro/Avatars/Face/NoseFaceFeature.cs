using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Rendering;

namespace BelriTro.Avatars.Face
{
	// Token: 0x02000032 RID: 50
	public sealed class NoseFaceFeature : FaceFeature
	{
		// Token: 0x17000072 RID: 114
		// (get) Token: 0x060000EA RID: 234
		public override FaceFeatureType FaceFeatureType { get; } = FaceFeatureType.Nose;
	}
}
