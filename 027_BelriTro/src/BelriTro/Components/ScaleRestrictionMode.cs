namespace BelriTro.Components
{
	/// <summary>
	/// How an object may be scaled.
	/// </summary>
	public enum ScaleRestrictionMode
	{
	}
}
