using System.Runtime.CompilerServices;

namespace BelriTro.Avatars.Face
{
	// Token: 0x02000036 RID: 54
	public sealed class BrowsFaceFeature : SymmetricalFaceFeature
	{
		// Token: 0x17000079 RID: 121
		// (get) Token: 0x06000100 RID: 256
		public override FaceFeatureType FaceFeatureType { get; } = FaceFeatureType.EyeBrows;
	}
}
