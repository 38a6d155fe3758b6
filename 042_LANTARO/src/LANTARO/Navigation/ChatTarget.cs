namespace LANTARO.Navigation
{
	/// <summary>
	/// The chat a navigation step opens; nothing here reads it yet.
	/// </summary>
	public class ChatTarget
	{
	}
}
