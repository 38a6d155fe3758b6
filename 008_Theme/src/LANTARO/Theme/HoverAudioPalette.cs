namespace LANTARO.Theme
{
	/// <summary>
	/// The audio palette of hovering over list items; nothing reads a clip of it yet.
	/// </summary>
	public class HoverAudioPalette : BaseAudioPaletteAsset
	{
	}
}
