namespace BelriTro.GameSystems.Interfaces
{
	/// <summary>
	/// A palette root's handle on its UI layer; nothing uses it yet.
	/// </summary>
	public class PaletteLayerHandle
	{
	}
}
