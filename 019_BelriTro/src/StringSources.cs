/*
 * Joins names from just below target down to transform with slashes: for b under a under target,
 * the result is a/b.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static partial class StringSources
{
	public static string BuildTransformPath(Transform transform, Transform target)
	{
		IEnumerable<string> EnumeratePath()
		{
			// If target is not an ancestor, the walk runs to the hierarchy root; if transform is
			// target, the result is empty.
			for (Transform current = transform; current != null && current != target; current = current.parent)
			{
				yield return current.name;
			}
		}

		return string.Join("/", EnumeratePath().Reverse());
	}
}
