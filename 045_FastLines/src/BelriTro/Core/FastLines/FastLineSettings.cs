using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Serialization;

namespace BelriTro.Core.FastLines
{
	public class FastLineSettings : ScriptableObject
	{
		public Material material;

		public float directionStrength;

		public float minDirectionOffset;

		public float startSharpness;

		public float endSharpness;

		public List<FastLineSettings.ColorKeyFrame> colors;

		public List<FastLineSettings.SizeKeyFrame> sizes;

		public int style;

		public float textureSpacing;

		public float textureLooping;

		public float textureAnimation;

		public float textureHeight;

		public float startArrowLength;

		public float startArrowWidth;

		public float endArrowLength;

		public float endArrowWidth;

		public int numNodes;

		/// <summary>
		/// Writes the colour and size keyframes into the handle's gradient and width stops.
		/// </summary>
		public void ApplyTo(LineHandle handle)
		{
			for (int i = 0; i < colors.Count; i++)
			{
				handle.SetGradient(colors[i].color1, colors[i].color2, i, colors[i].frac);
			}
			for (int i = 0; i < sizes.Count; i++)
			{
				handle.SetWidthRange(sizes[i].worldSize, sizes[i].pixelSize, i, sizes[i].frac);
			}
		}

		/// <summary>
		/// With [Optional], a caller may leave out to, and then null is passed: the line then ends at
		/// toOffset from from.
		/// </summary>
		public void Draw(LineHandle handle, Transform from, Vector3 fromOffset, Vector3 toOffset, [Optional] Transform to)
		{
			Vector3 start = from.position + fromOffset;
			Vector3 end = (to != null ? to.position : from.position) + toOffset;
			Draw(handle, start, end, Vector3.zero, Vector3.zero);
		}

		/// <summary>
		/// Draws the handle's line from start to end, bent along the directions by directionStrength
		/// of its length (at least minDirectionOffset), in this style. A handle with no line gets one.
		/// </summary>
		public void Draw(LineHandle handle, Vector3 start, Vector3 end, Vector3 startDirection, Vector3 endDirection)
		{
			float strength = Math.Max(Vector3.Distance(start, end) * directionStrength, minDirectionOffset);
			if (!handle.IsVisible)
			{
				handle.AddLine(start, end, new Color(1f, 1f, 1f, 1f));
			}
			handle.StartPoint = start;
			handle.EndPoint = end;
			handle.AddCurve(startDirection, endDirection, strength, strength);
			Render(handle);
		}

		/// <summary>
		/// Draws the handle's lines in this style.
		/// </summary>
		public void Render(LineHandle handle)
		{
			ApplyTo(handle);
		}

		/// <summary>
		/// frac places a keyframe along the line. color1 and color2 are blended at that point.
		/// </summary>
		[Serializable]
		public struct ColorKeyFrame
		{
			public Color color1;

			public Color color2;

			public float frac;
		}

		/// <summary>
		/// Each size keyframe holds both pixel and world widths, matching the arguments of
		/// SetWidthRange.
		/// </summary>
		[Serializable]
		public struct SizeKeyFrame
		{
			public float pixelSize;

			public float worldSize;

			public float frac;
		}
	}
}
