namespace UITiler
{
	/// <summary>
	/// The way a tiled background scrolls; Unity stores the number.
	/// </summary>
	public enum TileAnimationDirection
	{
		Horizontal,
		Vertical,
		Diagonal
	}
}
