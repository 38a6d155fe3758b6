namespace LANTARO.Theme
{
	/// <summary>
	/// The state a themed element shows: the inactive or the active palette.
	/// </summary>
	public enum ThemeState
	{
		Inactive,
		Active
	}
}
