using System;
using System.Collections;

namespace LANTARO.Theme
{
	/// <summary>
	/// The palette a theme has been switched to, and its state sounds. Setting a palette tells the
	/// theme at once, or on the next frame.
	/// </summary>
	public class ThemeController
	{
		public Palette Palette { get; private set; }

		public ThemeAudioHandler AudioHandler { get; } = new ThemeAudioHandler();

		public event Action PaletteChanged;

		public void SetPalette(Palette palette, bool updateImmediate)
		{
			Palette = palette;
			if (updateImmediate)
			{
				NotifyPaletteChanged();
				return;
			}
			PixelCoroutinerFactory.INSTANCE.StartPixelCoroutine(NotifyNextFrame(), PixelCoroutinerFactory.PixelProcessorTypes.UPDATE);
		}

		public void NotifyPaletteChanged()
		{
			PaletteChanged?.Invoke();
		}

		private IEnumerator NotifyNextFrame()
		{
			yield return null;
			NotifyPaletteChanged();
		}
	}
}
