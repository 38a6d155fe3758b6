namespace LANTARO.Theme
{
	/// <summary>
	/// The scrolling audio palette asset of a recycling list: a <see cref="ScrollAudioPalette"/>.
	/// </summary>
	public class ScrollingAudioPaletteAsset : ScrollAudioPalette
	{
	}
}
