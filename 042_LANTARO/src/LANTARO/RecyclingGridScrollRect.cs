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
	/// <summary>
	/// Recycling grid built on the OSA grid adapter; spawns cells from a default prefab or a
	/// per-index prefab and reuses them while scrolling.
	/// </summary>
	public class RecyclingGridScrollRect : GridAdapter<RecyclingGridParams, GridCellView>,
		IGridScrollHost, IGridPlacementListener, IGridDataSource, IInitializePotentialDragHandler, IEventSystemHandler, IBeginDragHandler,
		IDragHandler, IEndDragHandler, IScrollHandler
	{
		private readonly InstanceEvent<GameObject, int> prefabs;

		private readonly PrefabCache<GameObject, int, bool> prefabCacheByIndex;

		private ICollection data;

		private GameObject defaultPrefab;

		/// <summary>
		/// Chooses the prefab for a given item index when items need different prefabs.
		/// </summary>
		private Func<int, GameObject> prefabForIndex;

		private Func<int, GameObject> cachedPrefabForIndex;

		private float itemSize;

		/// <summary>
		/// Constant factor of 2.
		/// </summary>
		private const float ScaleFactor = 2;

		private bool isSpawning;

		private SpawnResult spawnResult;

		/// <summary>
		/// Observable, so listeners hear scroll position changes without polling.
		/// </summary>
		private readonly ObservableValue<float> scrollPosition;

		private float lastScrollPosition;

		private readonly ObservableValue<bool> isDragging;

		/// <summary>
		/// True while loading placeholders are shown in place of real items.
		/// </summary>
		private bool showingPlaceholders;

		private GameObject placeholderPrefab;

		private readonly ChangeEventSource viewport;

		private Vector2 dragStartPosition;

		public InstanceEvent<GameObject, int> Prefabs => null;

		public PrefabCache<GameObject, int, bool> PrefabCacheByIndex => null;

		public ObservableValue<float> ScrollPositionValue => null;

		public float ItemSize
		{
			get
			{
				return default;
			}
		}

		public ObservableValue<bool> IsDraggingValue => null;

		public bool IsRefreshing
		{
			get
			{
				return default;
			}
			private set
			{
			}
		}

		private bool HasData
		{
			get
			{
				return default;
			}
		}

		public ChangeEventSource Viewport => null;

		private bool CanScroll
		{
			get
			{
				return default;
			}
		}

		public override void OnBeginDrag(PointerEventData eventData)
		{
		}

		public override void OnEndDrag(PointerEventData eventData)
		{
		}

		public void Clear()
		{
		}

		private void ResetState()
		{
		}

		public void SpawnLoadingPlaceholders(GameObject prefab)
		{
		}

		private void RefreshItems()
		{
		}

		private void SetPlaceholdersVisible(bool visible)
		{
		}

		/// <summary>
		/// Items may be null.
		/// </summary>
		public SpawnResult Spawn<T>([CanBeNull] IReadOnlyList<T> items, GameObject prefab)
		{
			return default;
		}

		/// <summary>
		/// totalItemCount is passed separately from items, and items may be null.
		/// </summary>
		public SpawnResult Spawn<T>(int totalItemCount, [CanBeNull] IReadOnlyList<T> items, GameObject prefab)
		{
			return default;
		}

		/// <summary>
		/// prefabForIndex is passed by ref, so the caller's delegate variable can be read and
		/// written by this call.
		/// </summary>
		public SpawnResult Spawn<T>([CanBeNull] IReadOnlyList<T> items, GameObject defaultPrefab, ref Func<int, GameObject> prefabForIndex)
		{
			return default;
		}

		public SpawnResult Spawn<T>(int totalItemCount, [CanBeNull] IReadOnlyList<T> items, GameObject defaultPrefab,
			ref Func<int, GameObject> prefabForIndex)
		{
			return default;
		}

		/// <summary>
		/// Shared spawn path that the public overloads can call with the delegate by value.
		/// </summary>
		public void SpawnInternal<T>(int totalItemCount, [CanBeNull] IReadOnlyList<T> items, GameObject defaultPrefab,
			Func<int, GameObject> prefabForIndex)
		{
		}

		protected override void Start()
		{
		}

		protected override void OnEnable()
		{
		}

		protected override void HandleScrollPositionChanged(double position, double previousPosition)
		{
		}

		protected override void BindCellViewHolder(GridCellView cell, bool isNew)
		{
		}

		protected override void PrepareCellViewHolder(GridCellView cell, CellHolderBase<GridCellView> holder)
		{
		}

		protected override CellHolderBase<GridCellView> CreateViewHolder()
		{
			return default;
		}

		private void InitializeCellViewHolder(GridCellView cell, CellHolderBase<GridCellView> holder)
		{
		}
	}
}

/// <summary>
/// Cell holder that keeps a reference to the grid's scroll host.
/// </summary>
public class GridCellHolder : CellHolderBase<GridCellView>
{
	private IGridScrollHost scrollHost;

	protected override RectTransform CreateRootTransform(GameObject prefab, RectTransform parent)
	{
		return default;
	}

	protected override void InitializeCell(GridCellView cell)
	{
	}
}
