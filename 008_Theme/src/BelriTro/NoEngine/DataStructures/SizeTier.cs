namespace BelriTro.NoEngine.DataStructures
{
	/// <summary>
	/// A size step of text or controls; Unity stores the number.
	/// </summary>
	public enum SizeTier
	{
		Small,
		Medium,
		Large
	}
}
