/*
 * Sizes a RecyclingGrid's cells and spacing from theme values, once, in Awake.
 */
using UnityEngine;

namespace LANTARO.Theme;

public class RecyclingGridTheme : RecyclingThemeBase
{
	[SerializeField]
	private RecyclingGrid recyclingGrid;

	protected override void Awake()
	{
		base.Awake();
		UpdateGrid(base.ThemeInterpolator);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
	}

	private void UpdateGrid(float interpolator)
	{
		// Example: a SizeOffset of 10 at interpolator 0.5 gives an offset of 5, so cell width
		// gains 5 and height loses 5 before Padding is added to each.
		float offset = base.Parent.SizeOffset * interpolator;
		recyclingGrid.SetCellSize(new Vector2(base.BackgroundSize.x + offset + base.Padding, base.BackgroundSize.y - offset + base.Padding));
		recyclingGrid.Spacing = GetThemeValueWithInterpolator(recyclingGrid.Spacing, base.CurrentPalette.Spacing, interpolator);
	}
}
