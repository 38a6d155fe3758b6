/*
 * A recycling grid: Spawn stores the items, a default prefab and an optional per-index selector,
 * refreshes the grid, and resolves the returned SpawnResult at once if the adapter is initialized,
 * otherwise in Start. Each bound cell gets its prefab from GetPrefabForIndex, which caches the
 * choice per index. A reused cell whose prefab differs is re-initialized, and then Prefabs
 * listeners fill it. Placeholders can stand in until the next spawn, whose ResetState turns them
 * off. GridCellHolder finds the grid as IGridScrollHost and hands it to every cell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;
using BelriTro.LANTARO.Navigation;
using TMPro;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomAdapters.GridView;
using Com.TheFallenGames.OSA.DataHelpers;
using Com.TheFallenGames.OSA.Util;
using Object = UnityEngine.Object;

namespace LANTARO
{
	public class RecyclingGridScrollRect : GridAdapter<RecyclingGridParams, GridCellView>,
		IGridScrollHost, IGridPlacementListener, IGridDataSource, IInitializePotentialDragHandler, IEventSystemHandler, IBeginDragHandler,
		IDragHandler, IEndDragHandler, IScrollHandler
	{
		private readonly InstanceEvent<GameObject, int> prefabs = new InstanceEvent<GameObject, int>();

		private readonly PrefabCache<GameObject, int, bool> prefabCacheByIndex = new PrefabCache<GameObject, int, bool>();

		private ICollection data;

		private GameObject defaultPrefab;

		private Func<int, GameObject> prefabForIndex;

		/// <summary>
		/// Bound to GetPrefabForIndex and handed back to Spawn callers, so their lookups share the
		/// per-index cache.
		/// </summary>
		private Func<int, GameObject> cachedPrefabForIndex;

		private float itemSize;

		private const float ScaleFactor = 2;

		private bool isSpawning;

		/// <summary>
		/// Null before the first spawn and after ResetState, so ItemCount reports 0 then.
		/// </summary>
		private SpawnResult spawnResult;

		private readonly ObservableValue<float> scrollPosition = new ObservableValue<float>();

		private float lastScrollPosition;

		private readonly ObservableValue<bool> isDragging = new ObservableValue<bool>();

		private bool showingPlaceholders;

		private GameObject placeholderPrefab;

		private readonly ChangeEventSource viewport = new ChangeEventSource();

		private Vector2 dragStartPosition;

		public InstanceEvent<GameObject, int> Prefabs => prefabs;

		public PrefabCache<GameObject, int, bool> PrefabCacheByIndex => prefabCacheByIndex;

		public ObservableValue<float> ScrollPositionValue => scrollPosition;

		public float ItemSize
		{
			get
			{
				return itemSize;
			}
		}

		public ObservableValue<bool> IsDraggingValue => isDragging;

		public bool IsRefreshing
		{
			get
			{
				return isSpawning;
			}
			private set
			{
				isSpawning = value;
			}
		}

		private bool HasData
		{
			get
			{
				return data != null && data.Count > 0;
			}
		}

		/// <summary>
		/// Raised after each placement of the cells, when the items in view may have changed.
		/// </summary>
		public ChangeEventSource Viewport => viewport;

		private bool CanScroll
		{
			get
			{
				return ContentSize > ViewportSize;
			}
		}

		/// <summary>
		/// Items shown now: the placeholders while they stand in, else the count of the last spawn.
		/// </summary>
		int IGridDataSource.ItemCount
		{
			get
			{
				if (showingPlaceholders)
				{
					// Example: 3 cells per line, a 500 viewport, 100 cell height and 20 spacing
					// give ceil(500 / 120) = 5 rows, so 3 × 5 × 2 = 30 placeholders, twice the
					// rows that fit.
					return CellsPerLine * (int)Math.Ceiling(ViewportSize / (Parameters.CellSize.y + Parameters.Spacing)) * (int)ScaleFactor;
				}
				return spawnResult != null ? spawnResult.ItemCount : 0;
			}
		}

		void IGridPlacementListener.OnCellsPlaced(int firstItemIndex, int lastItemIndex)
		{
			viewport.Invoke();
		}

		RectTransform IGridScrollHost.ViewportRect => Parameters.Viewport;

		float IGridScrollHost.ContentLength => (float)ContentSize;

		float IGridScrollHost.ViewportLength => (float)ViewportSize;

		float IGridScrollHost.ScrollOffset
		{
			get => (float)ScrollPosition;
			// Writes go through the base adapter's SetScrollPosition, which reports back through
			// HandleScrollPositionChanged.
			set => SetScrollPosition(value);
		}

		float IGridScrollHost.TargetScrollOffset { get; set; }

		bool IGridScrollHost.ScrollEnabled
		{
			get => enabled;
			// Enabling the component again runs OnEnable, which refreshes the items.
			set => enabled = value;
		}

		SpawnResult IGridScrollHost.CurrentSpawn => spawnResult;

		public override void OnBeginDrag(PointerEventData eventData)
		{
			// The base begin-drag is skipped when the content fits in the viewport, so no drag
			// starts and isDragging stays false.
			if (!CanScroll)
			{
				return;
			}
			base.OnBeginDrag(eventData);
			dragStartPosition = eventData.position;
			isDragging.Value = true;
		}

		public override void OnEndDrag(PointerEventData eventData)
		{
			base.OnEndDrag(eventData);
			// isDragging is only written when OnBeginDrag accepted the drag.
			if (isDragging.Value)
			{
				isDragging.Value = false;
			}
		}

		public void Clear()
		{
			// No spawnResult is left, so ItemCount is 0 and the refresh shows no items.
			ResetState();
			RefreshItems();
		}

		private void ResetState()
		{
			data = null;
			defaultPrefab = null;
			prefabForIndex = null;
			cachedPrefabForIndex = null;
			prefabCacheByIndex.Clear();
			spawnResult = null;
			showingPlaceholders = false;
		}

		/// <summary>
		/// Fills the view with the prefab until the next spawn brings the items.
		/// </summary>
		public void SpawnLoadingPlaceholders(GameObject prefab)
		{
			placeholderPrefab = prefab;
			SetPlaceholdersVisible(true);
		}

		private void RefreshItems()
		{
			// Before initialization only the state is stored; a later refresh, such as the one in
			// OnEnable, picks it up.
			if (IsInitialized)
			{
				Refresh();
			}
		}

		private void SetPlaceholdersVisible(bool visible)
		{
			// A repeated SpawnLoadingPlaceholders call only swaps placeholderPrefab, without a
			// refresh, so cells already shown keep the previous placeholder until something else
			// refreshes.
			if (showingPlaceholders == visible)
			{
				return;
			}
			showingPlaceholders = visible;
			RefreshItems();
		}

		public SpawnResult Spawn<T>([CanBeNull] IReadOnlyList<T> items, GameObject prefab)
		{
			return Spawn(items != null ? items.Count : 0, items, prefab);
		}

		public SpawnResult Spawn<T>(int totalItemCount, [CanBeNull] IReadOnlyList<T> items, GameObject prefab)
		{
			// Passing a null selector leaves it null, because the write-back below only happens
			// for a non-null selector.
			Func<int, GameObject> noSelector = null;
			return Spawn(totalItemCount, items, prefab, ref noSelector);
		}

		public SpawnResult Spawn<T>([CanBeNull] IReadOnlyList<T> items, GameObject defaultPrefab, ref Func<int, GameObject> prefabForIndex)
		{
			return Spawn(items != null ? items.Count : 0, items, defaultPrefab, ref prefabForIndex);
		}

		/// <summary>
		/// The caller's selector comes back as the cached one, which asks the given selector once
		/// per item.
		/// </summary>
		public SpawnResult Spawn<T>(int totalItemCount, [CanBeNull] IReadOnlyList<T> items, GameObject defaultPrefab,
			ref Func<int, GameObject> prefabForIndex)
		{
			SpawnInternal(totalItemCount, items, defaultPrefab, prefabForIndex);
			if (prefabForIndex != null)
			{
				prefabForIndex = cachedPrefabForIndex;
			}
			return spawnResult;
		}

		public void SpawnInternal<T>(int totalItemCount, [CanBeNull] IReadOnlyList<T> items, GameObject defaultPrefab,
			Func<int, GameObject> prefabForIndex)
		{
			// Stays true for the whole Refresh, so code that runs during it, such as Prefabs
			// listeners, sees the spawn in progress.
			IsRefreshing = true;
			// Clears the per-index prefab cache so choices from the previous data are not reused.
			// It also turns placeholders off without a refresh of its own.
			ResetState();
			// Kept only when the list also implements the non-generic ICollection, as arrays and
			// List<T> do. ItemCount comes from totalItemCount, not from this.
			data = items as ICollection;
			this.defaultPrefab = defaultPrefab;
			this.prefabForIndex = prefabForIndex;
			cachedPrefabForIndex = GetPrefabForIndex;
			itemSize = Parameters.CellSize.y;
			// totalItemCount may differ from items.Count; the content object is the root when one
			// is set, else this object.
			spawnResult = new SpawnResult(Parameters.Content != null ? Parameters.Content.gameObject : gameObject, totalItemCount);
			RefreshItems();
			IsRefreshing = false;
			if (IsInitialized)
			{
				spawnResult.Resolve();
			}
		}

		/// <summary>
		/// The prefab of the item: the placeholder while they stand in, else the selector's choice
		/// (asked once per item), else the default.
		/// </summary>
		private GameObject GetPrefabForIndex(int index)
		{
			// Checked before the cache, so placeholder prefabs never enter it.
			if (showingPlaceholders)
			{
				return placeholderPrefab;
			}
			if (prefabCacheByIndex.TryGet(index, out GameObject prefab, out bool fromSelector))
			{
				return prefab;
			}
			prefab = prefabForIndex != null ? prefabForIndex(index) : null;
			// Example: if the selector returns null for index 4, the default prefab is cached with
			// fromSelector false, and index 4 is not asked for again until ResetState.
			fromSelector = prefab != null;
			prefab = fromSelector ? prefab : defaultPrefab;
			prefabCacheByIndex.Set(index, prefab, fromSelector);
			return prefab;
		}

		protected override void Start()
		{
			base.Start();
			if (spawnResult != null && spawnResult.IsPending)
			{
				spawnResult.Resolve();
			}
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			RefreshItems();
		}

		protected override void HandleScrollPositionChanged(double position, double previousPosition)
		{
			lastScrollPosition = (float)previousPosition;
			scrollPosition.Value = (float)position;
		}

		/// <summary>
		/// A reused cell whose item wants another prefab gets an instance of that one; then the
		/// listeners of Prefabs fill the instance for its item.
		/// </summary>
		protected override void BindCellViewHolder(GridCellView cell, bool isNew)
		{
			GameObject prefab = GetPrefabForIndex(cell.ItemIndex);
			// New cells were already given their prefab in PrepareCellViewHolder, so only reused
			// cells are compared.
			if (!isNew && cell.Holder.Prefab != prefab)
			{
				InitializeCellViewHolder(cell, cell.Holder);
			}
			// Runs on every bind, new or reused, so listeners must fully refill the instance.
			prefabs.Invoke(cell.Instance, cell.ItemIndex);
		}

		protected override void PrepareCellViewHolder(GridCellView cell, CellHolderBase<GridCellView> holder)
		{
			InitializeCellViewHolder(cell, holder);
		}

		protected override CellHolderBase<GridCellView> CreateViewHolder()
		{
			return new GridCellHolder();
		}

		private void InitializeCellViewHolder(GridCellView cell, CellHolderBase<GridCellView> holder)
		{
			cell.Holder = holder;
			holder.Initialize(GetPrefabForIndex(cell.ItemIndex), Parameters.Content, cell);
		}
	}
}

public class GridCellHolder : CellHolderBase<GridCellView>
{
	/// <summary>
	/// Null until CreateRootTransform has run; InitializeCell copies it to each cell.
	/// </summary>
	private IGridScrollHost scrollHost;

	/// <summary>
	/// An instance of the prefab under the content, as a rect.
	/// </summary>
	protected override RectTransform CreateRootTransform(GameObject prefab, RectTransform parent)
	{
		// The search starts at the content parent and includes inactive objects, so the enclosing
		// grid is found even while hidden.
		scrollHost = parent.GetComponentInParent<IGridScrollHost>(true);
		GameObject instance = Object.Instantiate(prefab, parent.transform);
		RectTransform root = instance.GetComponent<RectTransform>();
		// A prefab without a RectTransform gets one added, so the root is never null.
		return root != null ? root : instance.AddComponent<RectTransform>();
	}

	protected override void InitializeCell(GridCellView cell)
	{
		cell.ScrollHost = scrollHost;
	}
}
