// Stand-in for OSA's GridAdapter: a vertically scrolling grid that keeps cells only for the items in
// view and reuses the cells of items scrolled out. The item count comes from the grid as an
// IGridDataSource; after each placement a grid that is an IGridPlacementListener hears which items
// are shown. Drags and the scroll wheel move the content (no inertia); nothing is drawn.
using System;
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.DataHelpers;
using Com.TheFallenGames.OSA.Util;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Com.TheFallenGames.OSA.CustomAdapters.GridView
{
	public abstract class GridAdapter<TParams, TCellVH> : MonoBehaviour, IInitializePotentialDragHandler, IBeginDragHandler,
		IDragHandler, IEndDragHandler, IScrollHandler
		where TParams : GridParams, new()
		where TCellVH : CellViewsHolder, new()
	{
		[SerializeField]
		protected TParams _Params = new TParams();

		private readonly List<CellHolderBase<TCellVH>> visibleHolders = new List<CellHolderBase<TCellVH>>();

		private readonly Stack<CellHolderBase<TCellVH>> recycledHolders = new Stack<CellHolderBase<TCellVH>>();

		private double scrollPosition;

		public TParams Parameters => _Params;

		public bool IsInitialized { get; private set; }

		public bool IsDragging { get; private set; }

		/// <summary>How far the content is scrolled down from its top.</summary>
		public double ScrollPosition => scrollPosition;

		public double ViewportSize => _Params.Viewport != null ? _Params.Viewport.sizeDelta.y : 0.0;

		public double ContentSize
		{
			get
			{
				int lines = (ItemCount + CellsPerLine - 1) / CellsPerLine;
				return lines == 0 ? 0.0 : lines * LineSize - _Params.Spacing;
			}
		}

		public int CellsPerLine
		{
			get
			{
				float width = _Params.Viewport != null ? _Params.Viewport.sizeDelta.x : 0f;
				return Math.Max(1, (int)((width + _Params.Spacing) / (_Params.CellSize.x + _Params.Spacing)));
			}
		}

		/// <summary>The cells now showing items, in no set order.</summary>
		public IReadOnlyList<CellHolderBase<TCellVH>> VisibleHolders => visibleHolders;

		private double LineSize => _Params.CellSize.y + _Params.Spacing;

		private int ItemCount => this is IGridDataSource source ? source.ItemCount : 0;

		protected virtual void Start()
		{
			IsInitialized = true;
			Refresh();
		}

		protected virtual void OnEnable()
		{
		}

		/// <summary>Puts every cell back and places cells for the items in view again.</summary>
		public void Refresh()
		{
			for (int i = visibleHolders.Count - 1; i >= 0; i--)
			{
				Recycle(i);
			}
			SetScrollPosition(scrollPosition);
			PlaceCells();
		}

		/// <summary>Scrolls to the position, kept between the top and the end of the content.</summary>
		public void SetScrollPosition(double position)
		{
			double clamped = Math.Max(0.0, Math.Min(position, ContentSize - ViewportSize));
			if (clamped == scrollPosition)
			{
				return;
			}
			double previous = scrollPosition;
			scrollPosition = clamped;
			HandleScrollPositionChanged(clamped, previous);
			PlaceCells();
		}

		protected virtual void HandleScrollPositionChanged(double position, double previousPosition)
		{
		}

		protected abstract CellHolderBase<TCellVH> CreateViewHolder();

		/// <summary>A new cell and its new holder, before the cell is first bound.</summary>
		protected abstract void PrepareCellViewHolder(TCellVH cell, CellHolderBase<TCellVH> holder);

		/// <summary>The cell now shows the item at its ItemIndex; isNew when the cell was just made.</summary>
		protected abstract void BindCellViewHolder(TCellVH cell, bool isNew);

		public virtual void OnInitializePotentialDrag(PointerEventData eventData)
		{
		}

		public virtual void OnBeginDrag(PointerEventData eventData)
		{
			IsDragging = true;
		}

		public virtual void OnDrag(PointerEventData eventData)
		{
			if (IsDragging)
			{
				SetScrollPosition(scrollPosition + eventData.delta.y);
			}
		}

		public virtual void OnEndDrag(PointerEventData eventData)
		{
			IsDragging = false;
		}

		public virtual void OnScroll(PointerEventData eventData)
		{
			SetScrollPosition(scrollPosition - eventData.scrollDelta.y * _Params.ScrollSensitivity);
		}

		private void PlaceCells()
		{
			if (!IsInitialized)
			{
				return;
			}
			int perLine = CellsPerLine;
			int first = (int)Math.Floor(scrollPosition / LineSize) * perLine;
			int last = Math.Min(ItemCount, ((int)Math.Ceiling((scrollPosition + ViewportSize) / LineSize)) * perLine) - 1;
			for (int i = visibleHolders.Count - 1; i >= 0; i--)
			{
				int index = visibleHolders[i].Cell.ItemIndex;
				if (index < first || index > last)
				{
					Recycle(i);
				}
			}
			for (int index = first; index <= last; index++)
			{
				if (visibleHolders.Exists(holder => holder.Cell.ItemIndex == index))
				{
					continue;
				}
				bool isNew = recycledHolders.Count == 0;
				CellHolderBase<TCellVH> holder;
				if (isNew)
				{
					holder = CreateViewHolder();
					var cell = new TCellVH { ItemIndex = index };
					PrepareCellViewHolder(cell, holder);
				}
				else
				{
					holder = recycledHolders.Pop();
					holder.Cell.ItemIndex = index;
					holder.Root.gameObject.SetActive(true);
				}
				visibleHolders.Add(holder);
				int line = index / perLine;
				int column = index % perLine;
				holder.Root.localPosition = new Vector3(column * (_Params.CellSize.x + _Params.Spacing) + _Params.CellSize.x / 2f,
					-(float)(line * LineSize) - _Params.CellSize.y / 2f, 0f);
				BindCellViewHolder(holder.Cell, isNew);
			}
			if (_Params.Content != null)
			{
				Vector3 content = _Params.Content.localPosition;
				_Params.Content.localPosition = new Vector3(content.x, (float)scrollPosition, content.z);
			}
			if (this is IGridPlacementListener listener)
			{
				listener.OnCellsPlaced(first, last);
			}
		}

		private void Recycle(int visibleIndex)
		{
			CellHolderBase<TCellVH> holder = visibleHolders[visibleIndex];
			visibleHolders.RemoveAt(visibleIndex);
			holder.Cell.ItemIndex = -1;
			if (holder.Root != null)
			{
				holder.Root.gameObject.SetActive(false);
			}
			recycledHolders.Push(holder);
		}
	}
}
