// Stand-in for Unity.Entities.ChangeVersionUtility: version comparison that survives wrap-around.
namespace Unity.Entities
{
	internal static class ChangeVersionUtility
	{
		public static bool DidChange(uint changeVersion, uint requiredVersion)
		{
			return requiredVersion == 0 || (int)(changeVersion - requiredVersion) > 0;
		}
	}
}
