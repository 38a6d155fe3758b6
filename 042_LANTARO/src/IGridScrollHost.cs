using UnityEngine;

/// <summary>
/// A scroll view that pages and scrolls through its content along one axis.
/// </summary>
public interface IGridScrollHost
{
	/// <summary>
	/// The rect of what is in view.
	/// </summary>
	RectTransform ViewportRect { get; }

	/// <summary>
	/// The lengths of the content and of the viewport along the scroll.
	/// </summary>
	float ContentLength { get; }

	float ViewportLength { get; }

	/// <summary>
	/// How far the content is scrolled from its start; setting it scrolls, kept within the content.
	/// </summary>
	float ScrollOffset { get; set; }

	/// <summary>
	/// Where a scroll tween goes.
	/// </summary>
	float TargetScrollOffset { get; set; }

	/// <summary>
	/// Whether drags, the wheel and pages move the content now.
	/// </summary>
	bool ScrollEnabled { get; set; }

	/// <summary>
	/// The last spawn, or null before the first.
	/// </summary>
	SpawnResult CurrentSpawn { get; }
}
