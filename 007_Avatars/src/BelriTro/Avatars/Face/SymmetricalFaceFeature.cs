namespace BelriTro.Avatars.Face
{
	/// <summary>
	/// A face feature drawn as a left and right pair (eyes, brows).
	/// </summary>
	public abstract class SymmetricalFaceFeature : FaceFeatureBase
	{
		/// <summary>
		/// Draws new random variation for the pair; features with none to draw keep this empty hook.
		/// </summary>
		public virtual void NewJitter()
		{
		}
	}
}
