using System;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// The lines one manager draws in a batch: the instance buffer the compute shader reads and the
/// spans of it that handles have taken. Rendering is not rebuilt, so nothing is drawn.
/// </summary>
public class FastLineRenderer
{
	/// <summary>
	/// Gradient and width stops a line holds.
	/// </summary>
	public const int MaxStops = 4;

	[InlineArray(MaxStops)]
	public struct Stops<T>
	{
		private T element;
	}

	/// <summary>
	/// One line as the shader reads it.
	/// </summary>
	public struct LineInstanceData
	{
		public int Handle;

		public bool Visible;

		public Vector3 Start;

		public Vector3 End;

		public Vector3 StartDirection;

		public Vector3 EndDirection;

		public float StartStrength;

		public float EndStrength;

		public bool IsArrow;

		public int ColorStopCount;

		public Stops<Color> Colors;

		public Stops<Color> ShadowColors;

		public Stops<float> ColorFractions;

		public int WidthStopCount;

		/// <summary>
		/// x is the world size, y the pixel size.
		/// </summary>
		public Stops<Vector2> Widths;

		public Stops<float> WidthFractions;

		public int Layer;

		public int Depth;

		public int Priority;

		public Vector3 Offset;

		public Vector3 Direction;

		public float Width;

		public float Radius;

		public float Alpha;

		public Vector4 Bounds;

		public Vector2 Padding;

		public Vector4 SidePadding;

		public Vector2 Scale;

		public Vector4 Margins;

		public Vector4 Corners;

		public Vector2 Scroll;

		public bool IsLooping;
	}

	private bool[] taken;

	public FastLineRenderer(ComputeShader computeShader, Material material, int capacity)
	{
		ComputeShader = computeShader;
		Material = material;
		Instances = new LineInstanceData[Math.Max(capacity, 1)];
		taken = new bool[Instances.Length];
	}

	public ComputeShader ComputeShader { get; }

	public Material Material { get; }

	public LineInstanceData[] Instances { get; private set; }

	/// <summary>
	/// Takes the first free run of count instances, growing the buffer when none is free, and
	/// returns its first index.
	/// </summary>
	public int Allocate(int count)
	{
		int run = 0;
		for (int i = 0; i < taken.Length; i++)
		{
			run = taken[i] ? 0 : run + 1;
			if (run == count)
			{
				return Take(i - count + 1, count);
			}
		}
		int first = taken.Length - run;
		int size = Math.Max(taken.Length * 2, first + count);
		LineInstanceData[] instances = Instances;
		Array.Resize(ref instances, size);
		Instances = instances;
		Array.Resize(ref taken, size);
		return Take(first, count);
	}

	/// <summary>
	/// Gives a span back: its instances are cleared and may be taken again.
	/// </summary>
	public void Free(int first, int count)
	{
		Array.Clear(Instances, first, count);
		Array.Fill(taken, false, first, count);
	}

	private int Take(int first, int count)
	{
		Array.Fill(taken, true, first, count);
		return first;
	}
}
