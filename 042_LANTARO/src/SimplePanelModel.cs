using System;

/// <summary>
/// The data of a checkbox: its label, and its on state read and written through the delegates.
/// </summary>
public class SimplePanelModel : PanelDefinition
{
	public string Label;

	public Func<bool> ValueGetter;

	public Action<bool> OnValueChanged;
}
