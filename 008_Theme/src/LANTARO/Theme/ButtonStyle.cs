namespace LANTARO.Theme
{
	/// <summary>
	/// The sound style of a button; Unity stores the number, so add new styles only at the end.
	/// </summary>
	public enum ButtonStyle
	{
		Default
	}
}
