using System;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO
{
	/// <summary>
	/// ExecuteAlways makes the enable, disable and layout callbacks run in edit mode too, not only
	/// in play mode.
	/// </summary>
	[DisallowMultipleComponent]
	[ExecuteAlways]
	public class StaggeredPrefabSpawner : MonoBehaviour, ILayoutElement, ILayoutGroup, ILayoutController
	{
		private static float GetComponentSize(Component component)
		{
			return 0f;
		}

		protected void OnEnable()
		{
		}

		private void OnDisable()
		{
		}

		private void UpdatePreferredSize(bool evenIfInactive)
		{
		}

		private bool UpdatePreferredSizeInternal()
		{
			return false;
		}

		private void EditTimeUpdatePreferredSize()
		{
		}

		private void SpawnInstance()
		{
		}

		private void RefreshInstance()
		{
		}

		protected virtual void HandleChildObjectChanged(GameObject instance)
		{
		}

		private void SetInstanceParent(RectTransform newParent)
		{
		}

		private void DestroyInstance()
		{
		}

		private static bool IsHideable(Transform target)
		{
			return false;
		}

		/// <summary>
		/// Compiled out unless the NEVER symbol is defined, so calls to it and their arguments are
		/// removed from normal builds.
		/// </summary>
		[Conditional("NEVER")]
		protected void LogDebugMessage(string message)
		{
		}

		/// <summary>
		/// Compiled out like LogDebugMessage, so this never runs unless NEVER is defined.
		/// </summary>
		[Conditional("NEVER")]
		protected void LogDebugState()
		{
		}

		public void SetLayoutHorizontal()
		{
		}

		public void SetLayoutVertical()
		{
		}

		public void CalculateLayoutInputHorizontal()
		{
		}

		public void CalculateLayoutInputVertical()
		{
		}

		public float MinWidth
		{
			get
			{
				return 0f;
			}
		}

		public float PreferredWidth
		{
			get
			{
				return 0f;
			}
		}

		public float FlexibleWidth
		{
			get
			{
				return 0f;
			}
		}

		public float MinHeight
		{
			get
			{
				return 0f;
			}
		}

		public float PreferredHeight
		{
			get
			{
				return 0f;
			}
		}

		public float FlexibleHeight
		{
			get
			{
				return 0f;
			}
		}

		/// <summary>
		/// The explicit ILayoutElement members forward to the public properties, so layout code and
		/// callers always read the same values.
		/// </summary>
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

		private float GetLayoutValue(Func<RectTransform, float> instanceValue, bool useInstance, Func<float> editTimeValue)
		{
			return 0f;
		}

		public int LayoutPriority
		{
			get
			{
				return 0;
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
				return null;
			}
		}

		private RectTransform OwnRectTransform
		{
			get
			{
				return null;
			}
		}

		private bool ShouldSpawn
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Shared static buffer of four corners, so it can only be used from one call at a time.
		/// </summary>
		private static readonly Vector3[] worldCorners = new Vector3[4];

		[SerializeField]
		private OffscreenSpawnMode offscreenSpawnBehavior;

		/// <summary>
		/// The edit-time size values are serialized but kept out of the Inspector, so their last
		/// values remain available when no instance exists.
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

		private static readonly MBMKANKGDNH sharedLayoutHelper = new MBMKANKGDNH();

		[SerializeField]
		[HideInInspector]
		private bool canRefreshHideableOffscreen;

		[SerializeField]
		private Canvas _canvas;

		/// <summary>
		/// Serialized so a spawned instance stays linked to this component across reloads.
		/// </summary>
		[SerializeField]
		[HideInInspector]
		private RectTransform instance;

		[SerializeField]
		protected RectTransform prefab;

		[SerializeField]
		private VisibilityChecker visibilityChecker;

		/// <summary>
		/// Values are spaced apart rather than numbered in sequence, so the stored numbers of
		/// existing modes stay valid if new modes are inserted between them.
		/// </summary>
		private enum OffscreenSpawnMode
		{
			Never,
			IfHideable = 50,
			Always = 100
		}
	}
}
