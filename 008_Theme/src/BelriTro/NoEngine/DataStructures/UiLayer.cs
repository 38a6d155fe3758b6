namespace BelriTro.NoEngine.DataStructures
{
	/// <summary>
	/// The depth layer a UI element sits on, from the base up; Unity stores the number.
	/// </summary>
	public enum UiLayer
	{
		Base,
		Raised,
		Overlay
	}
}
