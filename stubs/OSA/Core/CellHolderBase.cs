// Stand-in for the OSA scroll view library (Optimized ScrollView Adapter): a cell's holder. It makes
// the cell's root from a prefab under the grid's content and hands the cell to its subclass.
using Com.TheFallenGames.OSA.CustomAdapters.GridView;
using UnityEngine;

namespace Com.TheFallenGames.OSA.Core
{
	public abstract class CellHolderBase<TCell> where TCell : CellViewsHolder
	{
		public TCell Cell { get; private set; }

		public RectTransform Root { get; private set; }

		/// <summary>The prefab the root was made from.</summary>
		public GameObject Prefab { get; private set; }

		/// <summary>Makes the cell's root from the prefab under the parent; a root made before is destroyed.</summary>
		public void Initialize(GameObject prefab, RectTransform parent, TCell cell)
		{
			if (Root != null)
			{
				Object.Destroy(Root.gameObject);
			}
			Prefab = prefab;
			Cell = cell;
			Root = CreateRootTransform(prefab, parent);
			cell.root = Root;
			InitializeCell(cell);
		}

		protected abstract RectTransform CreateRootTransform(GameObject prefab, RectTransform parent);

		protected abstract void InitializeCell(TCell cell);
	}
}
