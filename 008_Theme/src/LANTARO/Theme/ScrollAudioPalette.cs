namespace LANTARO.Theme
{
	/// <summary>
	/// The audio palette of scrolling; nothing reads a clip of it yet.
	/// </summary>
	public class ScrollAudioPalette : BaseAudioPaletteAsset
	{
	}
}
