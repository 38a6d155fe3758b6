// Stand-in for OSA's GridParams: the grid's content and viewport rects and the size of its cells. The
// grid scrolls vertically; the viewport's size is its sizeDelta (no layout is computed).
using System;
using UnityEngine;

namespace Com.TheFallenGames.OSA.CustomAdapters.GridView
{
	[Serializable]
	public class GridParams
	{
		public RectTransform Content;

		public RectTransform Viewport;

		public Vector2 CellSize = new Vector2(100f, 100f);

		public float Spacing;

		/// <summary>How far one notch of the scroll wheel moves the content.</summary>
		public float ScrollSensitivity = 35f;
	}
}
