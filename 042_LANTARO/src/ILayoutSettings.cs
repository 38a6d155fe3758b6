/*
 * Layout contract that supplies padding, plus nullable spacing, alignment and four flags.
 */
using UnityEngine;
public interface ILayoutSettings : IWeightedItemList, IViewComponent, IEntityState, IRevisioned, IWeightedList
{
	RectOffset Padding
	{
		get;
	}
	float? OptionalSpacing
	{
		get;
	}
	TextAnchor? OptionalAlignment
	{
		get;
	}
	/// <summary>
	/// Each of the four flags has three states: true, false, or null when the setting is left
	/// unspecified.
	/// </summary>
	bool? OptionalEnabledFlag
	{
		get;
	}
	bool? OptionalVisibleFlag
	{
		get;
	}
	bool? OptionalLockFlag
	{
		get;
	}
	bool? OptionalResizeFlag
	{
		get;
	}
}
