using System;
using BelriTro.NoEngine.DataStructures;
using UnityEngine;

namespace LANTARO.Theme
{
	/// <summary>
	/// A palette's depths: the inset at each edge of the min and max sides, and the depth of
	/// each UI layer.
	/// </summary>
	[Serializable]
	public class DepthPaletteProfile
	{
		[SerializeField]
		private DepthPaletteSide minSide = new DepthPaletteSide();

		[SerializeField]
		private DepthPaletteSide maxSide = new DepthPaletteSide();

		[SerializeField]
		private DepthPalette[] layers = Array.Empty<DepthPalette>();

		/// <summary>
		/// Raised with the item whose depth changed.
		/// </summary>
		public event Action<int> DepthChanged;

		public DepthPaletteSide MinSide => minSide;

		public DepthPaletteSide MaxSide => maxSide;

		public DepthPalette GetLayer(UiLayer layer)
		{
			return layers[(int)layer];
		}
	}
}
