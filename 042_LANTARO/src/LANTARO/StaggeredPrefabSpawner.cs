/*
 * Spawns one copy of a prefab as a child of a UI object, either at once or only once the object is
 * on screen, depending on a serialized mode. It also tells Unity's layout system how big that
 * object should be. While a copy exists, the size properties read the copy's own layout elements,
 * and UpdatePreferredSizeInternal saves those readings into serialized fields that stand in
 * whenever no copy exists. OnEnable first tries to spawn. If that does not happen, it registers
 * RefreshInstance with the visibility checker, so spawning waits for that callback. The layout
 * controller calls then stretch the copy to this object's size.
 */
using System;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO
{
	[DisallowMultipleComponent]
	[ExecuteAlways]
	public class StaggeredPrefabSpawner : MonoBehaviour, ILayoutElement, ILayoutGroup, ILayoutController
	{
		/// <summary>
		/// The component's preferred height: the largest its other layout elements give, else its
		/// rect's height.
		/// </summary>
		private static float GetComponentSize(Component component)
		{
			// For example, if two elements give 30 and -1 the result is 30; if none sets a value,
			// -1 comes back and the rect's sizeDelta.y is used instead.
			float size = GetElementValue(component, element => element.preferredHeight);
			RectTransform rect = component.GetComponent<RectTransform>();
			return size >= 0f ? size : rect != null ? rect.sizeDelta.y : 0f;
		}

		/// <summary>
		/// The largest value that the component's layout elements (other than a spawner) set, or
		/// -1 when none sets one.
		/// </summary>
		private static float GetElementValue(Component component, Func<ILayoutElement, float> value)
		{
			// The static buffer is shared by every spawner. It is cleared after the loop so it
			// keeps no references to the components it was filled with.
			component.GetComponents(sharedLayoutHelper.Elements);
			float result = -1f;
			foreach (ILayoutElement element in sharedLayoutHelper.Elements)
			{
				// Spawner elements are skipped, so a spawner found on the inspected object is
				// never asked for its own size.
				if (!(element is StaggeredPrefabSpawner))
				{
					result = Math.Max(result, value(element));
				}
			}
			sharedLayoutHelper.Elements.Clear();
			return result;
		}

		protected void OnEnable()
		{
			// This is worked out before RefreshInstance, because ShouldSpawn reads it for the
			// IfHideable mode. Passing true to GetComponentInChildren also counts inactive
			// children.
			canRefreshHideableOffscreen = prefab != null && IsHideable(prefab);
			// An instance kept from serialization may already exist, so its sizes are saved before
			// anything else runs.
			UpdatePreferredSize(false);
			RefreshInstance();
			// A watch is registered only when nothing was spawned above; the checker later calls
			// RefreshInstance to try again.
			if (instance == null && visibilityChecker != null)
			{
				visibilityChecker.Watch(OwnRectTransform, RefreshInstance);
			}
		}

		private void OnDisable()
		{
			if (visibilityChecker != null)
			{
				// The watch is dropped whether or not OnEnable added one.
				visibilityChecker.Unwatch(OwnRectTransform);
			}
		}

		private void UpdatePreferredSize(bool evenIfInactive)
		{
			if (evenIfInactive || isActiveAndEnabled)
			{
				UpdatePreferredSizeInternal();
			}
		}

		/// <summary>
		/// Keeps the instance's sizes as the edit-time ones, so they hold while there is no
		/// instance; true when they changed.
		/// </summary>
		private bool UpdatePreferredSizeInternal()
		{
			if (instance == null)
			{
				return false;
			}
			float minWidth = MinWidth, preferredWidth = PreferredWidth, flexibleWidth = FlexibleWidth;
			float minHeight = MinHeight, preferredHeight = PreferredHeight, flexibleHeight = FlexibleHeight;
			// Since instance is non-null here, GetLayoutValue makes each property above read the
			// instance rather than the saved fields.
			bool changed = minWidth != editTimeMinWidth || preferredWidth != editTimePreferredWidth || flexibleWidth != editTimeFlexibleWidth
				|| minHeight != editTimeMinHeight || preferredHeight != editTimePreferredHeight || flexibleHeight != editTimeFlexibleHeight;
			editTimeMinWidth = minWidth;
			editTimePreferredWidth = preferredWidth;
			editTimeFlexibleWidth = flexibleWidth;
			editTimeMinHeight = minHeight;
			editTimePreferredHeight = preferredHeight;
			editTimeFlexibleHeight = flexibleHeight;
			LogDebugMessage("preferred size " + preferredWidth + "x" + preferredHeight);
			return changed;
		}

		private void EditTimeUpdatePreferredSize()
		{
			// Passing true saves the sizes even while this component is inactive or disabled.
			UpdatePreferredSize(true);
		}

		private void SpawnInstance()
		{
			// Any earlier instance is removed first, so at most one copy stays under this object.
			DestroyInstance();
			GameObject spawned = Instantiate(prefab.gameObject, transform);
			instance = spawned.GetComponent<RectTransform>();
			// This hook lets subclasses work on the new copy before its sizes are saved.
			HandleChildObjectChanged(spawned);
			// Passing true saves the sizes even if this component is not active and enabled yet.
			UpdatePreferredSize(true);
			LogDebugState();
		}

		/// <summary>
		/// Spawns the instance once it should be there (in view, or allowed off screen).
		/// </summary>
		private void RefreshInstance()
		{
			if (ShouldSpawn)
			{
				SpawnInstance();
			}
		}

		protected virtual void HandleChildObjectChanged(GameObject instance)
		{
		}

		private void SetInstanceParent(RectTransform newParent)
		{
			if (instance != null)
			{
				instance.gameObject.transform.SetParent(newParent != null ? newParent.gameObject.transform : null, false);
			}
		}

		private void DestroyInstance()
		{
			if (instance != null)
			{
				// Unity destroys the object at the end of the frame, so the reference is cleared
				// now so that ShouldSpawn and the layout calls stop using it at once.
				Destroy(instance.gameObject);
				instance = null;
			}
		}

		private static bool IsHideable(Transform target)
		{
			return target.GetComponentInChildren<Hideable>(true) != null;
		}

		/// <summary>
		/// Calls to this method are removed at compile time unless a NEVER symbol is defined.
		/// </summary>
		[Conditional("NEVER")]
		protected void LogDebugMessage(string message)
		{
		}

		[Conditional("NEVER")]
		protected void LogDebugState()
		{
		}

		/// <summary>
		/// The instance takes this object's width and height.
		/// </summary>
		public void SetLayoutHorizontal()
		{
			if (instance != null)
			{
				// Only the width is copied; the height is left for SetLayoutVertical.
				instance.sizeDelta = new Vector2(OwnRectTransform.sizeDelta.x, instance.sizeDelta.y);
			}
		}

		public void SetLayoutVertical()
		{
			if (instance != null)
			{
				instance.sizeDelta = new Vector2(instance.sizeDelta.x, OwnRectTransform.sizeDelta.y);
			}
		}

		public void CalculateLayoutInputHorizontal()
		{
			// The layout system calls these before the Set calls. They refresh the saved sizes
			// only while the component is active and enabled.
			UpdatePreferredSize(false);
		}

		public void CalculateLayoutInputVertical()
		{
			UpdatePreferredSize(false);
		}

		public float MinWidth
		{
			get
			{
				// Math.Max turns the -1 from GetElementValue (no element sets a value) into 0.
				return GetLayoutValue(rect => Math.Max(0f, GetElementValue(rect, element => element.minWidth)), true, () => editTimeMinWidth);
			}
		}

		public float PreferredWidth
		{
			get
			{
				return GetLayoutValue(rect =>
				{
					float width = GetElementValue(rect, element => element.preferredWidth);
					// If no element sets a preferred width, the instance's current sizeDelta.x is
					// used.
					return width >= 0f ? width : rect.sizeDelta.x;
				}, true, () => editTimePreferredWidth);
			}
		}

		public float FlexibleWidth
		{
			get
			{
				return GetLayoutValue(rect => Math.Max(0f, GetElementValue(rect, element => element.flexibleWidth)), true, () => editTimeFlexibleWidth);
			}
		}

		public float MinHeight
		{
			get
			{
				return GetLayoutValue(rect => Math.Max(0f, GetElementValue(rect, element => element.minHeight)), true, () => editTimeMinHeight);
			}
		}

		public float PreferredHeight
		{
			get
			{
				return GetLayoutValue(rect => GetComponentSize(rect), true, () => editTimePreferredHeight);
			}
		}

		public float FlexibleHeight
		{
			get
			{
				return GetLayoutValue(rect => Math.Max(0f, GetElementValue(rect, element => element.flexibleHeight)), true, () => editTimeFlexibleHeight);
			}
		}
		float ILayoutElement.minWidth
		{
			get
			{
				return MinWidth;
			}
		}

		float ILayoutElement.preferredWidth
		{
			get
			{
				return PreferredWidth;
			}
		}

		float ILayoutElement.flexibleWidth
		{
			get
			{
				return FlexibleWidth;
			}
		}

		float ILayoutElement.minHeight
		{
			get
			{
				return MinHeight;
			}
		}

		float ILayoutElement.preferredHeight
		{
			get
			{
				return PreferredHeight;
			}
		}

		float ILayoutElement.flexibleHeight
		{
			get
			{
				return FlexibleHeight;
			}
		}

		/// <summary>
		/// The instance's value while there is one to use, else the edit-time one.
		/// </summary>
		private float GetLayoutValue(Func<RectTransform, float> instanceValue, bool useInstance, Func<float> editTimeValue)
		{
			return useInstance && instance != null ? instanceValue(instance) : editTimeValue();
		}

		public int LayoutPriority
		{
			get
			{
				// When several layout elements sit on one object, Unity's layout system takes
				// values from those with the highest priority.
				return 1;
			}
		}

		int ILayoutElement.layoutPriority
		{
			get
			{
				return LayoutPriority;
			}
		}

		private Canvas RootCanvas
		{
			get
			{
				if (_canvas == null)
				{
					// The true argument lets the search include inactive parents. The result is
					// kept in the serialized field so later reads skip the search.
					_canvas = GetComponentInParent<Canvas>(true);
				}
				return _canvas;
			}
		}

		private RectTransform OwnRectTransform
		{
			get
			{
				// This is looked up on every read rather than cached.
				return GetComponent<RectTransform>();
			}
		}

		/// <summary>
		/// No instance yet, and one may be there: always, off screen when the prefab is hideable
		/// and the mode allows it, else when a canvas shows this object in view (or nothing checks).
		/// </summary>
		private bool ShouldSpawn
		{
			get
			{
				if (instance != null || prefab == null)
				{
					return false;
				}
				switch (offscreenSpawnBehavior)
				{
					case OffscreenSpawnMode.Always:
						return true;
					case OffscreenSpawnMode.IfHideable when canRefreshHideableOffscreen:
						return true;
					// Never falls through to this branch, and so does IfHideable when the prefab
					// is not hideable; both then spawn only on a visible canvas. For example,
					// IfHideable with a hideable prefab spawns off screen, but with a non-hideable
					// prefab it waits for IsVisible.
					default:
						return RootCanvas != null && (visibilityChecker == null || visibilityChecker.IsVisible(OwnRectTransform));
				}
			}
		}

		private static readonly Vector3[] worldCorners = new Vector3[4];

		[SerializeField]
		private OffscreenSpawnMode offscreenSpawnBehavior;

		/// <summary>
		/// These saved sizes are serialized, so they survive without an instance and stand in for
		/// it until one is spawned.
		/// </summary>
		[SerializeField]
		[HideInInspector]
		private float editTimeMinWidth;

		[SerializeField]
		[HideInInspector]
		private float editTimePreferredWidth;

		[SerializeField]
		[HideInInspector]
		private float editTimeFlexibleWidth;

		[SerializeField]
		[HideInInspector]
		private float editTimeMinHeight;

		[SerializeField]
		[HideInInspector]
		private float editTimePreferredHeight;

		[SerializeField]
		[HideInInspector]
		private float editTimeFlexibleHeight;

		private static readonly LayoutElementBuffer sharedLayoutHelper = new LayoutElementBuffer();

		[SerializeField]
		[HideInInspector]
		private bool canRefreshHideableOffscreen;

		[SerializeField]
		private Canvas _canvas;

		/// <summary>
		/// The instance is serialized and hidden, so a copy spawned in edit mode (the class runs
		/// with ExecuteAlways) is kept as this object's instance across saves.
		/// </summary>
		[SerializeField]
		[HideInInspector]
		private RectTransform instance;

		[SerializeField]
		protected RectTransform prefab;

		[SerializeField]
		private VisibilityChecker visibilityChecker;

		private enum OffscreenSpawnMode
		{
			Never,
			IfHideable = 50,
			Always = 100
		}
	}
}
