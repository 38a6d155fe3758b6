using System;
using System.Runtime.CompilerServices;
using System.Threading;
using UnityEngine;
using LineData = FastLineRenderer.LineInstanceData;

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

	/// <summary>
	/// A segment's owner; the segment's firstIndex is then its index in the owner's span.
	/// </summary>
	private LineHandle owner;

	private static int nextHandleId;

	private delegate void Edit(ref LineData data);

	/// <summary>
	/// A handle with no lines yet in the manager for material and layers; a null material takes the
	/// configured default.
	/// </summary>
	public LineHandle(Material material, LineLayers layers = LineLayers.All)
	{
		manager = BelriTro.Core.FastLines.FastLineManager.Get(material != null ? material : LineDefaults.Config?.defaultMaterial, (uint)layers);
		handleId = Interlocked.Increment(ref nextHandleId);
		firstIndex = -1;
	}

	/// <summary>
	/// A view of one line of owner's span; it owns no capacity of its own.
	/// </summary>
	private LineHandle(LineHandle owner, int index)
	{
		manager = owner.manager;
		handleId = owner.handleId;
		this.owner = owner;
		firstIndex = index;
		count = 1;
	}

	public int Capacity
	{
		get;
		private set;
	}

	private FastLineRenderer.LineInstanceData[] LineInstances => manager.LineBatch.Instances;

	public bool IsVisible => IsValid && count > 0;

	public void Dispose()
	{
		RemoveFromRenderer();
		manager = null;
	}

	/// <summary>
	/// Where the instances lie now: a segment follows its owner's span, which moves as it grows.
	/// </summary>
	private int Start => owner != null ? owner.Start + firstIndex : firstIndex;

	private LineData First => count > 0 ? LineInstances[Start] : default(LineData);

	/// <summary>
	/// Changes every line of the handle.
	/// </summary>
	private LineHandle Apply(Edit edit)
	{
		for (int i = 0; i < count; i++)
		{
			edit(ref LineInstances[Start + i]);
		}
		return this;
	}

	public Vector3 StartPoint
	{
		get => First.Start;
		set => Apply((ref LineData d) => d.Start = value);
	}

	public Vector3 EndPoint
	{
		get => First.End;
		set => Apply((ref LineData d) => d.End = value);
	}

	/// <summary>
	/// The colour of the first gradient stop.
	/// </summary>
	public Color StartColor
	{
		get => First.Colors[0];
		set => Apply((ref LineData d) => d.Colors[0] = value);
	}

	/// <summary>
	/// The colour of the last gradient stop (the second while there are fewer than two).
	/// </summary>
	public Color EndColor
	{
		get => First.Colors[Math.Max(First.ColorStopCount - 1, 1)];
		set => Apply((ref LineData d) => d.Colors[Math.Max(d.ColorStopCount - 1, 1)] = value);
	}

	/// <summary>
	/// index picks the gradient stop and fraction its position along the line; the defaults write
	/// the first stop at the far end.
	/// </summary>
	public void SetGradient(Color color, Color shadowColor, int index = 0, float fraction = 1f)
	{
		Apply((ref LineData d) =>
		{
			d.Colors[index] = color;
			d.ShadowColors[index] = shadowColor;
			d.ColorFractions[index] = fraction;
			d.ColorStopCount = Math.Max(d.ColorStopCount, index + 1);
		});
	}

	public int Layer
	{
		get => First.Layer;
		set => Apply((ref LineData d) => d.Layer = value);
	}

	/// <summary>
	/// Width is given in world units and in pixels together, with the same index and fraction as
	/// SetGradient.
	/// </summary>
	public void SetWidthRange(float worldSize, float pixelSize, int index = 0, float fraction = 1f)
	{
		Apply((ref LineData d) =>
		{
			d.Widths[index] = new Vector2(worldSize, pixelSize);
			d.WidthFractions[index] = fraction;
			d.WidthStopCount = Math.Max(d.WidthStopCount, index + 1);
		});
	}

	public int Depth
	{
		get => First.Depth;
		set => Apply((ref LineData d) => d.Depth = value);
	}

	public Vector3 Offset
	{
		get => First.Offset;
		set => Apply((ref LineData d) => d.Offset = value);
	}

	public Vector3 Direction
	{
		get => First.Direction;
		set => Apply((ref LineData d) => d.Direction = value);
	}

	public float Width
	{
		get => First.Width;
		set => Apply((ref LineData d) => d.Width = value);
	}

	public float Radius
	{
		get => First.Radius;
		set => Apply((ref LineData d) => d.Radius = value);
	}

	public Vector4 Bounds
	{
		get => First.Bounds;
		set => Apply((ref LineData d) => d.Bounds = value);
	}

	public Vector2 Padding
	{
		get => First.Padding;
		set => Apply((ref LineData d) => d.Padding = value);
	}

	public Vector2 Scale
	{
		get => First.Scale;
		set => Apply((ref LineData d) => d.Scale = value);
	}

	public float Alpha
	{
		get => First.Alpha;
		set => Apply((ref LineData d) => d.Alpha = value);
	}

	public int Priority
	{
		get => First.Priority;
		set => Apply((ref LineData d) => d.Priority = value);
	}

	public bool IsLooping
	{
		get => First.IsLooping;
		set => Apply((ref LineData d) => d.IsLooping = value);
	}

	/// <summary>
	/// Takes as many lines as other has, each a copy of other's.
	/// </summary>
	public void CopyFrom(LineHandle other)
	{
		Resize(other.count);
		for (int i = 0; i < count; i++)
		{
			LineData data = other.LineInstances[other.Start + i];
			data.Handle = handleId;
			LineInstances[firstIndex + i] = data;
		}
	}

	/// <summary>
	/// force starts the instance afresh as a line of this handle; either way it shows only while
	/// index is below count.
	/// </summary>
	private void RefreshInstance(int index, bool force)
	{
		ref LineData data = ref LineInstances[firstIndex + index];
		if (force)
		{
			data = new LineData { Handle = handleId, Alpha = 1f, Scale = new Vector2(1f, 1f) };
		}
		data.Visible = index < count;
	}

	private bool IsValid => manager != null && firstIndex >= 0;

	private void RemoveFromRenderer()
	{
		if (IsValid && Capacity > 0)
		{
			manager.LineBatch.Free(firstIndex, Capacity);
		}
		firstIndex = -1;
		count = 0;
		Capacity = 0;
	}

	/// <summary>
	/// Past Capacity, the lines move to a span twice as large and the old span is given back.
	/// </summary>
	private void Resize(int newCount)
	{
		if (newCount > Capacity)
		{
			int capacity = Math.Max(newCount, Capacity * 2);
			int first = manager.LineBatch.Allocate(capacity);
			if (count > 0)
			{
				Array.Copy(LineInstances, firstIndex, LineInstances, first, count);
			}
			if (Capacity > 0)
			{
				manager.LineBatch.Free(firstIndex, Capacity);
			}
			firstIndex = first;
			Capacity = capacity;
		}
		int oldCount = count;
		count = newCount;
		for (int i = oldCount; i < newCount; i++)
		{
			RefreshInstance(i, true);
		}
		for (int i = newCount; i < oldCount; i++)
		{
			RefreshInstance(i, false);
		}
	}

	public LineHandle GetSegment(int index)
	{
		return new LineHandle(this, index);
	}

	/// <summary>
	/// The single-color overload gives both ends the same color. pixelSize defaults to 0, so width
	/// comes from worldSize alone.
	/// </summary>
	public LineHandle AddLine(Vector3 start, Vector3 end, Color color, float worldSize = 1f, float pixelSize = 0f)
	{
		return AddLine(start, end, color, color, worldSize, pixelSize);
	}

	/// <summary>
	/// Adds a line to the handle and returns it as a segment, for further Set* calls.
	/// </summary>
	public LineHandle AddLine(Vector3 start, Vector3 end, Color startColor, Color endColor, float worldSize = 1f, float pixelSize = 0f)
	{
		Resize(count + 1);
		LineHandle line = GetSegment(count - 1);
		line.StartPoint = start;
		line.EndPoint = end;
		line.SetColorStops(startColor, endColor);
		line.SetWidthRange(worldSize, pixelSize);
		return line;
	}

	/// <summary>
	/// Adds a line with an arrow head, in the colours of the handle's first line.
	/// </summary>
	public LineHandle AddArrow(Vector3 start, Vector3 end)
	{
		return AddLine(start, end, StartColor, EndColor).Apply((ref LineData d) => d.IsArrow = true);
	}

	public LineHandle AddCurve(Vector3 startDirection, Vector3 endDirection)
	{
		return AddCurve(startDirection, endDirection, 1f, 1f);
	}

	/// <summary>
	/// Bends the handle's lines: each end leaves along its direction, as far as its strength.
	/// </summary>
	public LineHandle AddCurve(Vector3 startDirection, Vector3 endDirection, float startStrength, float endStrength)
	{
		return Apply((ref LineData d) =>
		{
			d.StartDirection = startDirection;
			d.EndDirection = endDirection;
			d.StartStrength = startStrength;
			d.EndStrength = endStrength;
		});
	}

	public LineHandle SetPadding(float worldSize, float pixelSize)
	{
		return Apply((ref LineData d) => d.Padding = new Vector2(worldSize, pixelSize));
	}

	/// <summary>
	/// Per-side form of padding; the two-argument overload instead takes a world size and a pixel
	/// size.
	/// </summary>
	public LineHandle SetPadding(float left, float right, float top, float bottom)
	{
		return Apply((ref LineData d) => d.SidePadding = new Vector4(left, right, top, bottom));
	}

	/// <summary>
	/// A two-stop gradient, from startColor at the start to endColor at the end.
	/// </summary>
	public LineHandle SetColorStops(Color startColor, Color endColor)
	{
		return SetColorStops(new[] { startColor, endColor });
	}

	/// <summary>
	/// A four-stop gradient, its stops evenly spread along the line.
	/// </summary>
	public LineHandle SetColorStops(Color colorA, Color colorB, Color colorC, Color colorD)
	{
		return SetColorStops(new[] { colorA, colorB, colorC, colorD });
	}

	/// <summary>
	/// The gradient's colours, evenly spread from the start to the end; shadow colours stay.
	/// </summary>
	private LineHandle SetColorStops(Color[] colors)
	{
		return Apply((ref LineData d) =>
		{
			for (int i = 0; i < colors.Length; i++)
			{
				d.Colors[i] = colors[i];
				d.ColorFractions[i] = (float)i / (colors.Length - 1);
			}
			d.ColorStopCount = colors.Length;
		});
	}

	/// <summary>
	/// Every margin defaults to 0, so sides left out get no margin.
	/// </summary>
	public LineHandle SetMargins(float left = 0f, float right = 0f, float top = 0f, float bottom = 0f)
	{
		return Apply((ref LineData d) => d.Margins = new Vector4(left, right, top, bottom));
	}

	public LineHandle SetCorners(float topLeft, float topRight, float bottomLeft, float bottomRight)
	{
		return Apply((ref LineData d) => d.Corners = new Vector4(topLeft, topRight, bottomLeft, bottomRight));
	}

	public LineHandle SetScroll(float x, float y)
	{
		return Apply((ref LineData d) => d.Scroll = new Vector2(x, y));
	}
}
