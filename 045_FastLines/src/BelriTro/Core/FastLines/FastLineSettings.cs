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

		public void ApplyTo(LineHandle handle)
		{
		}

		/// <summary>
		/// With [Optional], a caller may leave out to, and then null is passed.
		/// </summary>
		public void Draw(LineHandle handle, Transform from, Vector3 fromOffset, Vector3 toOffset, [Optional] Transform to)
		{
		}

		public void Draw(LineHandle handle, Vector3 start, Vector3 end, Vector3 startDirection, Vector3 endDirection)
		{
		}

		public void Render(LineHandle handle)
		{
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
