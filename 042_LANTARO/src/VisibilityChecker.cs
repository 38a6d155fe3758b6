using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tells whether rects lie in view, the view being this object's rect (or the one set); rects
/// watched are checked after each frame's updates, and their callback is called once they come
/// into view.
/// </summary>
public class VisibilityChecker : MonoBehaviour
{
	[SerializeField]
	private RectTransform viewport;

	private readonly Dictionary<RectTransform, Action> watched = new Dictionary<RectTransform, Action>();

	private readonly Vector3[] viewCorners = new Vector3[4];

	private readonly Vector3[] rectCorners = new Vector3[4];

	private RectTransform View => viewport != null ? viewport : GetComponent<RectTransform>();

	/// <summary>
	/// Whether any of the rect overlaps the view.
	/// </summary>
	public bool IsVisible(RectTransform rect)
	{
		View.GetWorldCorners(viewCorners);
		rect.GetWorldCorners(rectCorners);
		return rectCorners[0].x <= viewCorners[2].x && rectCorners[2].x >= viewCorners[0].x
			&& rectCorners[0].y <= viewCorners[2].y && rectCorners[2].y >= viewCorners[0].y;
	}

	public void Watch(RectTransform rect, Action onVisible)
	{
		watched[rect] = onVisible;
	}

	public void Unwatch(RectTransform rect)
	{
		watched.Remove(rect);
	}

	private void LateUpdate()
	{
		foreach (KeyValuePair<RectTransform, Action> entry in new List<KeyValuePair<RectTransform, Action>>(watched))
		{
			if (entry.Key == null)
			{
				watched.Remove(entry.Key);
			}
			else if (IsVisible(entry.Key))
			{
				watched.Remove(entry.Key);
				entry.Value();
			}
		}
	}
}
