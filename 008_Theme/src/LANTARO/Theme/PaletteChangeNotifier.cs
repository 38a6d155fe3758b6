using System;
using UnityEngine.Events;

namespace LANTARO.Theme
{
	/// <summary>
	/// Tells the themes below a palette root of the palette it now gives them.
	/// </summary>
	[Serializable]
	public class PaletteChangeNotifier : UnityEvent<Palette>
	{
	}
}
