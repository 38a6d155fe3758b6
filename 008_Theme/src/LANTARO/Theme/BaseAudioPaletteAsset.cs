using UnityEngine;

namespace LANTARO.Theme
{
	/// <summary>
	/// Base of the UI audio palette assets.
	/// </summary>
	public abstract class BaseAudioPaletteAsset : ScriptableObject
	{
	}
}
