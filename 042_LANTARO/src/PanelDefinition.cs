using UnityEngine;

/// <summary>
/// The data of a dynamic panel: how its layout group places the children. A null value leaves the
/// layout group's own setting.
/// </summary>
public class PanelDefinition : ElementBinding
{
	public RectOffset Padding;

	public float? Spacing;

	public TextAnchor? Alignment;

	public bool? EnabledFlag;

	public bool? VisibleFlag;

	public bool? LockFlag;

	public bool? ResizeFlag;
}
