namespace LANTARO.Theme
{
	/// <summary>
	/// The colour roles a palette holds, one colour each; Unity stores the number, so add new
	/// roles only at the end.
	/// </summary>
	public enum PaletteColorRole
	{
		Primary,
		Secondary,
		Background,
		Surface,
		Text,
		Accent
	}
}
