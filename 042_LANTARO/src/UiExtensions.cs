/*
 * Static helpers for UI objects and for IGridScrollHost scroll views. The scroll helpers derive
 * page count, page size and content size from the host's viewport and content lengths. They use
 * these to gate scrolling, turn a page index into a clamped offset, and move there at once or by a
 * tween. Pointer input scrolls only while the pointer lies inside the viewport. A static
 * dictionary keeps one slot GameObject per host and size, and is emptied at subsystem
 * registration.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class UiExtensions
{
	/// <summary>
	/// The objects are neither saved with the scene nor editable in the inspector.
	/// </summary>
	public const HideFlags DefaultHideFlags = HideFlags.DontSave | HideFlags.NotEditable;

	/// <summary>
	/// Keyed by the host object together with its width and height, so a resized host gets a new
	/// slot.
	/// </summary>
	private static readonly Dictionary<SlotKey, GameObject> slotObjects = new Dictionary<SlotKey, GameObject>();

	/// <summary>
	/// How long a scroll tween lasts when the caller gives no duration.
	/// </summary>
	private const float DefaultScrollTweenDuration = 0.25f;

	/// <summary>
	/// The cache lives as long as the program, so a new run starts it empty.
	/// </summary>
	[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
	private static void ResetState()
	{
		slotObjects.Clear();
	}

	public static void AttachToParent(GameObject gameObject, Transform parent = null)
	{
		gameObject.hideFlags = DefaultHideFlags;
		// Passing false keeps the child's local position, rotation and scale instead of its world
		// placement.
		gameObject.transform.SetParent(parent, false);
	}

	/// <summary>
	/// The pointer's position from the centre of the host's viewport.
	/// </summary>
	public static Vector2 GetPointerLocalPosition(this IGridScrollHost host, UnityEngine.EventSystems.PointerEventData eventData)
	{
		Vector3 centre = host.ViewportRect.position;
		return eventData.position - new Vector2(centre.x, centre.y);
	}

	/// <summary>
	/// Scrolls by the pointer's move along the scroll while the pointer is over the viewport.
	/// </summary>
	public static void ScrollByPointer(this IGridScrollHost host, UnityEngine.EventSystems.PointerEventData eventData, Vector2 delta)
	{
		if (!host.CanScroll())
		{
			return;
		}
		Vector2 local = host.GetPointerLocalPosition(eventData);
		Vector2 half = host.ViewportRect.sizeDelta * 0.5f;
		// Compares the offset from the viewport's position against half its size on each axis;
		// only the vertical delta then scrolls.
		if (Mathf.Abs(local.x) <= half.x && Mathf.Abs(local.y) <= half.y)
		{
			host.ScrollOffset += delta.y;
		}
	}

	public static int GetPageCount(this IGridScrollHost host)
	{
		int b;
		// Gives 0 when the viewport length is not positive.
		b = host.TryGetScrollMetrics(out int pageCount, out _, out _) ? pageCount : 0;
		return b;
	}

	public static void ApplyScrollState(this IGridScrollHost host, bool enabled, int pageIndex, bool immediate = false, bool force = false)
	{
		host.ScrollEnabled = enabled;
		if (!enabled || !host.TryGetScrollMetrics(out int pageCount, out float pageSize, out float contentSize))
		{
			return;
		}
		// With viewport 100 and content 250 there are 3 pages; index 5 clamps to 2, giving 200,
		// which clamps to the last full page at 150, and index -1 gives 0.
		float target = Mathf.Clamp(Mathf.Clamp(pageIndex, 0, pageCount - 1) * pageSize, 0f, Mathf.Max(0f, contentSize - pageSize));
		// Nothing happens when both the target and the current offset already match, unless force
		// is set.
		if (!force && target == host.TargetScrollOffset && target == host.ScrollOffset)
		{
			return;
		}
		host.TargetScrollOffset = target;
		if (immediate)
		{
			host.ScrollOffset = target;
		}
		else
		{
			host.StartScrollTween();
		}
	}

	private static bool TryGetScrollMetrics(this IGridScrollHost host, out int pageCount, out float pageSize, out float contentSize)
	{
		pageSize = host.ViewportLength;
		contentSize = host.ContentLength;
		// Content of 0 against a viewport of 100 still counts as one page; a viewport of 0 makes
		// the metrics invalid.
		pageCount = pageSize > 0f ? Mathf.Max(1, Mathf.CeilToInt(contentSize / pageSize)) : 0;
		bool b;
		b = pageSize > 0f;
		return b;
	}

	public static bool IsScrollable(this IGridScrollHost host)
	{
		bool b;
		b = host.TryGetScrollMetrics(out _, out float pageSize, out float contentSize) && contentSize > pageSize;
		return b;
	}

	public static void StartScrollTween(this IGridScrollHost host, float duration = -1f)
	{
		// Tweens from the current offset to the target, writing each step back through the host; a
		// negative duration selects the default.
		LANTARO.Animation.TweenUtil.DOModify(host.ScrollOffset, host.TargetScrollOffset, value => host.ScrollOffset = value,
			duration < 0f ? DefaultScrollTweenDuration : duration);
	}

	public static void CollectLayoutGroups(Transform root, ref List<LayoutGroup> results)
	{
		// The list is made if null and cleared, then filled with layout groups on the root and its
		// children, inactive ones included.
		results ??= new List<LayoutGroup>();
		results.Clear();
		results.AddRange(root.GetComponentsInChildren<LayoutGroup>(true));
	}

	public static bool CanScroll(this IGridScrollHost host)
	{
		bool b;
		b = host.ScrollEnabled && host.IsScrollable();
		return b;
	}

	public static Vector2 GetRectSize(GameObject target)
	{
		RectTransform rect = target.GetComponent<RectTransform>();
		// Objects without a RectTransform report a zero size.
		return rect != null ? rect.sizeDelta : default(Vector2);
	}

	/// <summary>
	/// A settled spawn of the host's slot object: one per size of the host, made under it once and
	/// reused while it lives.
	/// </summary>
	public static SpawnResult GetImageHandle<T>(this T host) where T : UnityEngine.MonoBehaviour, IGridScrollHost
	{
		Vector2 size = GetRectSize(host.gameObject);
		var key = new SlotKey(size.x, size.y, host.gameObject);
		// A slot that has been destroyed compares equal to null under Unity's rules, so it is made
		// again under the same key.
		if (!slotObjects.TryGetValue(key, out GameObject slot) || slot == null)
		{
			slot = new GameObject(host.name + " Slot");
			slot.AddComponent<RectTransform>().sizeDelta = size;
			AttachToParent(slot, host.transform);
			slotObjects[key] = slot;
		}
		var handle = new SpawnResult(slot, 1);
		handle.Resolve();
		return handle;
	}

	public static GameObject ResolveTargetObject(GameObject source, GameObject fallback)
	{
		return source != null ? source : fallback;
	}

	static UiExtensions()
	{
	}

	/// <summary>
	/// Keys match only on exactly equal width and height floats and the same target; the hash
	/// combines the same three values.
	/// </summary>
	private struct SlotKey : IEquatable<SlotKey>
	{
		private float width;

		private float height;

		private GameObject target;

		public SlotKey(float width, float height, GameObject target)
		{
			this.width = width;
			this.height = height;
			this.target = target;
		}

		public bool Equals(SlotKey other)
		{
			bool b;
			b = width == other.width && height == other.height && target == other.target;
			return b;
		}

		public override bool Equals(object obj)
		{
			bool b;
			b = obj is SlotKey other && Equals(other);
			return b;
		}

		public override int GetHashCode()
		{
			int b;
			b = HashCode.Combine(width, height, target);
			return b;
		}
	}
}
