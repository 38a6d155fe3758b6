/// <summary>
/// Visibility levels spaced 50 apart, with each skinned variant directly after its base mode.
/// </summary>
public enum VisibilityMode
{
	Ghost = 0,
	GhostSkinned = 50,
	ShadowsOnly = 100,
	ShadowsOnlySkinned = 150,
	Hide = 200
}
