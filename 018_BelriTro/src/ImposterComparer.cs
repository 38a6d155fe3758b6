/*
 * Two asset references match only when both are non-null and share a GUID.
 */
using UnityEngine;

public static class ImposterComparer
{
	public static bool IsMatch(IAssetReference left, IAssetReference right)
	{
		return left != null && right != null && left.AssetGuid == right.AssetGuid;
	}
}
