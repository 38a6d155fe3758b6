/*
 * Describes an object that raises focus changes, reports inner focus and accepts a nested
 * provider.
 */
using System;

public interface IFocusProvider
{
	event Action<bool> FocusChanged;

	bool HasInnerFocus { get; }

	void SetInnerFocusProvider(IFocusProvider innerFocusProvider);
}
