/*
 * Dismissible menu item exposing label, tooltip text and a selection callback.
 */
using System;

public interface IMenuItem : IDismissible, IModelHub, IViewComponent, IEntityState
{
	string Label { get; }

	string Tooltip { get; }

	Action OnSelected { get; }
}
