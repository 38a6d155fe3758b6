using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class UiExtensions
{
	/// <summary>
	/// Keeps generated objects out of saved scenes and assets and stops them being edited in the
	/// Inspector.
	/// </summary>
	public const HideFlags DefaultHideFlags = HideFlags.DontSave | HideFlags.NotEditable;

	/// <summary>
	/// Cache of spawned objects, one per size and target pair, so a repeated request for the same
	/// slot can reuse its object.
	/// </summary>
	private static readonly Dictionary<SlotKey, GameObject> slotObjects;

	private static void ResetState()
	{
	}

	public static void AttachToParent(GameObject gameObject, Transform parent = null)
	{
	}

	public static Vector2 GetPointerLocalPosition(this IGridScrollHost host, UnityEngine.EventSystems.PointerEventData eventData)
	{
		return default(Vector2);
	}

	public static void ScrollByPointer(this IGridScrollHost host, UnityEngine.EventSystems.PointerEventData eventData, Vector2 delta)
	{
	}

	public static int GetPageCount(this IGridScrollHost host)
	{
		int b;
		b = default(int);
		return b;
	}

	/// <summary>
	/// Pass immediate to jump to the page without tweening; force applies the state even when it
	/// seems unchanged.
	/// </summary>
	public static void ApplyScrollState(this IGridScrollHost host, bool enabled, int pageIndex, bool immediate = false, bool force = false)
	{
	}

	/// <summary>
	/// Gathers page count, page size and content size in one call; the return value reports whether
	/// those numbers exist.
	/// </summary>
	private static bool TryGetScrollMetrics(this IGridScrollHost host, out int pageCount, out float pageSize, out float contentSize)
	{
		pageCount = default(int);
		pageSize = default(float);
		contentSize = default(float);
		bool b;
		b = default(bool);
		return b;
	}

	public static bool IsScrollable(this IGridScrollHost host)
	{
		bool b;
		b = default(bool);
		return b;
	}

	/// <summary>
	/// A negative duration, the default, stands for no duration given by the caller.
	/// </summary>
	public static void StartScrollTween(this IGridScrollHost host, float duration = -1f)
	{
	}

	/// <summary>
	/// Results go into the caller's list, passed by ref, so one list can be reused across calls.
	/// </summary>
	public static void CollectLayoutGroups(Transform root, ref List<LayoutGroup> results)
	{
	}

	public static bool CanScroll(this IGridScrollHost host)
	{
		bool b;
		b = default(bool);
		return b;
	}

	public static Vector2 GetRectSize(GameObject target)
	{
		return default(Vector2);
	}

	public static SpawnResult GetImageHandle<T>(this T host) where T : UnityEngine.MonoBehaviour, IGridScrollHost
	{
		return null;
	}

	public static GameObject ResolveTargetObject(GameObject source, GameObject fallback)
	{
		return null;
	}

	static UiExtensions()
	{
	}

	/// <summary>
	/// Key holding both dimensions and the target object, so equal sizes on different targets stay
	/// separate entries.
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
			b = default(bool);
			return b;
		}

		public override bool Equals(object obj)
		{
			bool b;
			b = default(bool);
			return b;
		}

		public override int GetHashCode()
		{
			int b;
			b = default(int);
			return b;
		}
	}
}
