/// <summary>
/// Loads the FastLineConfig resource once, on first use; LineHandle takes its default material for
/// null materials.
/// </summary>
public static class LineDefaults
{
	public static BelriTro.Core.FastLines.FastLineConfig Config;

	static LineDefaults()
	{
		Config = UnityEngine.Resources.Load<BelriTro.Core.FastLines.FastLineConfig>("FastLineConfig");
	}
}
