/*
 * Read-only contract for a button view: icon, tint, highlight material, label, and pressed and
 * highlighted state, with Click as its only action.
 */
using TMPro;
using UnityEngine;
public interface IButtonView : IViewComponent, IEntityState, IRevisioned, IHasFlag
{
	Sprite Icon
	{
		get;
	}
	Color TintColor
	{
		get;
	}
	Material HighlightMaterial
	{
		get;
	}
	string Label
	{
		get;
	}
	bool IsPressed
	{
		get;
	}
	/// <summary>
	/// These three nullable properties let a button supply a size, anchor or font style, or leave
	/// each one unset with null.
	/// </summary>
	SelectionMode? OptionalSize
	{
		get;
	}
	ItemState? OptionalAnchor
	{
		get;
	}
	FontStyles? OptionalFontStyle
	{
		get;
	}
	bool IsHighlighted
	{
		get;
	}
	OptionalSettings Options
	{
		get;
	}

	void Click();
}
