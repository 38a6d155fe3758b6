using System.Collections;
using UnityEngine;

namespace LANTARO.Theme;

/// <summary>
/// The other half of <see cref="ToggleTheme"/>: the later showing and hiding, and the default toggle.
/// </summary>
public partial class ToggleTheme
{
	private static ToggleTheme defaultTheme;

	/// <summary>
	/// The first toggle of the default style to wake, while it lives; the themed picker rows get it.
	/// </summary>
	public static ToggleTheme Default => defaultTheme;

	private void RegisterDefault()
	{
		if (defaultTheme == null && toggleType == ComponentStyle.Default)
		{
			defaultTheme = this;
		}
	}

	/// <summary>
	/// Shows and hides the two lists for the state a frame later, after the palette's switch.
	/// </summary>
	private IEnumerator UpdateHideablesRoutine()
	{
		yield return null;
		foreach (Hideable item in hideWhenActive)
		{
			item.gameObject.SetActive(!isActive);
		}
		foreach (Hideable item in hideWhenNotActive)
		{
			item.gameObject.SetActive(isActive);
		}
	}
}
