namespace LANTARO.Data
{
	/// <summary>
	/// Hosts a screen's modal overlays; nothing here reads it yet.
	/// </summary>
	public class ModalOverlayHost
	{
	}
}
