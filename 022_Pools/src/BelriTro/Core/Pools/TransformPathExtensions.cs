using UnityEngine;

namespace BelriTro.Core.Pools;

public static class TransformPathExtensions
{
	/// <summary>
	/// The names from the scene root down to transform, e.g. "A/B/C".
	/// </summary>
	public static string FullPath(this Transform transform)
	{
		return StringSources.BuildTransformPath(transform, null);
	}
}
