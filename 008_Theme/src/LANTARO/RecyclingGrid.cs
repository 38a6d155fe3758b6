using UnityEngine;

namespace LANTARO
{
	/// <summary>
	/// A grid of recycled cells: the size of each cell and the spacing between them (no layout is
	/// computed here).
	/// </summary>
	public class RecyclingGrid : MonoBehaviour
	{
		[SerializeField]
		private Vector2 cellSize;

		[SerializeField]
		private Vector2 spacing;

		public Vector2 CellSize => cellSize;

		public Vector2 Spacing
		{
			get
			{
				return spacing;
			}
			set
			{
				spacing = value;
			}
		}

		public void SetCellSize(Vector2 size)
		{
			cellSize = size;
		}
	}
}
