using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Owns a span of line instances in a shared manager; Dispose is the point where that span is given
/// back.
/// </summary>
public class LineHandle : System.IDisposable
{
	private int handleId;

	private BelriTro.Core.FastLines.FastLineManager manager;

	/// <summary>
	/// firstIndex and count locate this handle's instances; Capacity may exceed count.
	/// </summary>
	private int firstIndex;

	private int count;

	public int Capacity
	{
		get;
	}

	private FastLineRenderer.LineInstanceData[] LineInstances
	{
		get;
	}

	public bool IsVisible
	{
		get;
	}

	public void Dispose()
	{
	}

	public Vector3 StartPoint
	{
		get;
		set;
	}

	public Vector3 EndPoint
	{
		get;
		set;
	}

	public Color StartColor
	{
		get;
		set;
	}

	public Color EndColor
	{
		get;
		set;
	}

	/// <summary>
	/// index picks the gradient stop and fraction its position along the line; the defaults write
	/// the first stop at the far end.
	/// </summary>
	public void SetGradient(Color color, Color shadowColor, int index = 0, float fraction = 1f)
	{
	}

	public int Layer
	{
		get;
		set;
	}

	/// <summary>
	/// Width is given in world units and in pixels together, with the same index and fraction as
	/// SetGradient.
	/// </summary>
	public void SetWidthRange(float worldSize, float pixelSize, int index = 0, float fraction = 1f)
	{
	}

	public int Depth
	{
		get;
		set;
	}

	public Vector3 Offset
	{
		get;
		set;
	}

	public Vector3 Direction
	{
		get;
		set;
	}

	public float Width
	{
		get;
		set;
	}

	public float Radius
	{
		get;
		set;
	}

	public Vector4 Bounds
	{
		get;
		set;
	}

	public Vector2 Padding
	{
		get;
		set;
	}

	public Vector2 Scale
	{
		get;
		set;
	}

	public float Alpha
	{
		get;
		set;
	}

	public int Priority
	{
		get;
		set;
	}

	public bool IsLooping
	{
		get;
		set;
	}

	public void CopyFrom(LineHandle other)
	{
	}

	private void RefreshInstance(int index, bool force)
	{
	}

	private bool IsValid
	{
		get;
	}

	private void RemoveFromRenderer()
	{
	}

	private void Resize(int newCount)
	{
	}

	public LineHandle GetSegment(int index)
	{
		return null;
	}

	/// <summary>
	/// The single-color overload gives both ends the same color. pixelSize defaults to 0, so width
	/// comes from worldSize alone.
	/// </summary>
	public LineHandle AddLine(Vector3 start, Vector3 end, Color color, float worldSize = 1f, float pixelSize = 0f)
	{
		return null;
	}

	public LineHandle AddLine(Vector3 start, Vector3 end, Color startColor, Color endColor, float worldSize = 1f, float pixelSize = 0f)
	{
		return null;
	}

	public LineHandle AddArrow(Vector3 start, Vector3 end)
	{
		return null;
	}

	public LineHandle AddCurve(Vector3 startDirection, Vector3 endDirection)
	{
		return null;
	}

	public LineHandle AddCurve(Vector3 startDirection, Vector3 endDirection, float startStrength, float endStrength)
	{
		return null;
	}

	public LineHandle SetPadding(float worldSize, float pixelSize)
	{
		return null;
	}

	/// <summary>
	/// Per-side form of padding; the two-argument overload instead takes a world size and a pixel
	/// size.
	/// </summary>
	public LineHandle SetPadding(float left, float right, float top, float bottom)
	{
		return null;
	}

	public LineHandle SetColorStops(Color startColor, Color endColor)
	{
		return null;
	}

	public LineHandle SetColorStops(Color colorA, Color colorB, Color colorC, Color colorD)
	{
		return null;
	}

	/// <summary>
	/// Every margin defaults to 0, so sides left out get no margin.
	/// </summary>
	public LineHandle SetMargins(float left = 0f, float right = 0f, float top = 0f, float bottom = 0f)
	{
		return null;
	}

	public LineHandle SetCorners(float topLeft, float topRight, float bottomLeft, float bottomRight)
	{
		return null;
	}

	public LineHandle SetScroll(float x, float y)
	{
		return null;
	}
}
