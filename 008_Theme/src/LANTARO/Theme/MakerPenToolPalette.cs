/*
 * A serializable wrapper that holds one ButtonPalette and exposes it read-only.
 */
using System;
using UnityEngine;

namespace LANTARO.Theme;

[Serializable]
public class MakerPenToolPalette
{
	[SerializeField]
	private ButtonPalette buttonPalette;

	public ButtonPalette ButtonPalette => buttonPalette;
}
