namespace LANTARO.Theme
{
	/// <summary>
	/// A button's audio palette asset: the clip sets of <see cref="AudioPaletteKind"/>.
	/// </summary>
	public class ButtonAudioPaletteAsset : AudioPaletteKind
	{
	}
}
