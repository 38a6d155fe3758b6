namespace LANTARO.Theme
{
	/// <summary>
	/// The theme of a plain button: 008's <see cref="ButtonThemeBase"/> with no state of its own.
	/// </summary>
	public class ButtonTheme : ButtonThemeBase
	{
	}
}
