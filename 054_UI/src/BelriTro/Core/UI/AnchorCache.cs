namespace BelriTro.Core.UI
{
	/// <summary>
	/// Held by each UIAnchorFollower; nothing reads it yet.
	/// </summary>
	public class AnchorCache
	{
	}
}
