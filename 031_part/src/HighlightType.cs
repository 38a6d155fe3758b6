/// <summary>
/// Kinds of highlight a decal renderer can attach or switch to, from hover states to warnings.
/// </summary>
public enum HighlightType
{
	Hover,
	Tutorial,
	Teleport,
	Menu,
	CircuitNode,
	Warning,
	ExtrusionHover,
	CornerMove,
	CornerMoveWarning,
	Configure,
	NearbyContextual,
	HoverXRay,
	ContainerHover,
	PivotHover,
	DebugLocate,
	FrozenHover
}
