/*
 * Collapsible element contract with open, pinned and collapsed flags, a reset, and change
 * notification.
 */
using System;

public interface ICollapsible
{
	event Action OnChanged;

	bool IsOpen { get; }

	bool IsPinned { get; }

	bool IsCollapsed { get; }

	void Reset();
}
