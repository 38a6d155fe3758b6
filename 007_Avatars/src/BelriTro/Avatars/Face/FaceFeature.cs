namespace BelriTro.Avatars.Face
{
	/// <summary>
	/// A face feature drawn once, in the middle of the face (nose, mouth).
	/// </summary>
	public abstract class FaceFeature : FaceFeatureBase
	{
	}
}
