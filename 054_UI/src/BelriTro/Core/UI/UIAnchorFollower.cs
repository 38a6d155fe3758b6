/*
 * Makes this object copy a UIAnchor's world position, world rotation and local scale, and shows or
 * hides it according to the reasons it is given. Each follower joins a static list in Awake and
 * leaves it in OnDestroy. While the list is non-empty, SyncAllFollowers is registered on the
 * anchor host's TransformSyncEvent. The anchor calls Initialize and then reports its own state and
 * its canvas state through two separate disable reasons. The follower is visible only while
 * neither reason is held, and it re-syncs each time it becomes visible.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace BelriTro.Core.UI
{
	[DisallowMultipleComponent]
	public class UIAnchorFollower : UIBehaviour
	{
		private const string CanvasHierarchyDisabledReason = "CanvasHierarchyDisabled";

		private const string AnchorObjectDisabledReason = "AnchorObjectDisabled";

		private const float ScaleEpsilon = 0.001f;

		/// <summary>
		/// Followers that have run Awake but not yet OnDestroy; SyncAllFollowers walks this list.
		/// </summary>
		private static readonly List<UIAnchorFollower> ActiveFollowers;

		public static readonly SimpleEvent OnUIAnchorsUpdated;

		public readonly SimpleEvent OnSyncTransform = new SimpleEvent();

		private static IAnchorHost anchorHost;

		[SerializeField]
		private Canvas canvas;

		[SerializeField]
		private FastGraphicRaycaster fastGraphicRaycaster;

		[SerializeField]
		private bool useOptimizedEnableDisable;

		private AnchorCache anchorCache;

		private Vector3 lastPosition;

		private Quaternion lastRotation;

		private Vector3 lastScale;

		private UIAnchor anchor;

		/// <summary>
		/// The reasons that now ask for this follower to be off; it is on while there is none.
		/// </summary>
		private readonly HashSet<object> disabledReasons = new HashSet<object>();

		/// <summary>
		/// Runs at subsystem registration so the statics do not keep followers from an earlier play
		/// session when domain reload is off.
		/// </summary>
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
		private static void ResetStatics()
		{
			ActiveFollowers.Clear();
			anchorHost = null;
		}

		/// <summary>
		/// Syncs every follower whenever the host's transforms are synced.
		/// </summary>
		private static void RegisterCallbacks()
		{
			anchorHost?.TransformSyncEvent.AddListener(SyncAllFollowers);
		}

		public static void SyncAllFollowers()
		{
			// Iterates over a copy, so OnSyncTransform listeners can add or destroy followers
			// without breaking the loop.
			foreach (UIAnchorFollower follower in ActiveFollowers.ToArray())
			{
				follower.SyncTransform();
			}
			// Raised once per pass, even when no follower moved.
			OnUIAnchorsUpdated.Invoke();
		}

		public UIAnchor Anchor
		{
			get
			{
				return anchor;
			}
		}

		private bool IsCanvasVisible
		{
			get
			{
				// In optimized mode, visibility is the canvas's enabled flag, which is false when
				// there is no canvas; otherwise it is the object's own active flag.
				return useOptimizedEnableDisable ? canvas != null && canvas.enabled : gameObject.activeSelf;
			}
		}

		protected override void Awake()
		{
			// Only the first follower subscribes, so the listener is added once for the whole
			// list.
			if (ActiveFollowers.Count == 0)
			{
				RegisterCallbacks();
			}
			ActiveFollowers.Add(this);
		}

		protected override void OnDestroy()
		{
			ActiveFollowers.Remove(this);
			if (ActiveFollowers.Count == 0)
			{
				anchorHost?.TransformSyncEvent.RemoveListener(SyncAllFollowers);
			}
		}

		/// <summary>
		/// The first sync places the follower on the anchor as soon as the anchor has woken.
		/// </summary>
		public void Initialize(UIAnchor targetAnchor)
		{
			anchor = targetAnchor;
			SyncTransform();
		}

		public void SetAnchorObjectEnabled(bool enabled)
		{
			SetEnabledForReason(enabled, AnchorObjectDisabledReason);
		}

		public void SetCanvasRenderingEnabled(bool enabled)
		{
			SetEnabledForReason(enabled, CanvasHierarchyDisabledReason);
		}

		public void ForceSyncScale()
		{
			if (anchor != null)
			{
				// Copies the scale exactly, skipping the 0.001 tolerance used in SyncTransform.
				lastScale = anchor.transform.localScale;
				transform.localScale = lastScale;
			}
		}

		private void SetEnabledForReason(bool enabled, object reason)
		{
			// Reasons form a set, so repeated disables with the same reason count once: disabling
			// twice and enabling once shows the follower again.
			if (enabled)
			{
				disabledReasons.Remove(reason);
			}
			else
			{
				disabledReasons.Add(reason);
			}
			ApplyEnabled(disabledReasons.Count == 0);
		}

		/// <summary>
		/// The optimized mode keeps the object active and turns off only its canvas and raycaster.
		/// </summary>
		private void ApplyEnabled(bool enabled)
		{
			// Does nothing when the state is unchanged, so repeated calls do not re-sync.
			if (enabled == IsCanvasVisible)
			{
				return;
			}
			if (useOptimizedEnableDisable)
			{
				canvas.enabled = enabled;
				if (fastGraphicRaycaster != null)
				{
					fastGraphicRaycaster.enabled = enabled;
				}
			}
			else
			{
				gameObject.SetActive(enabled);
			}
			if (enabled)
			{
				SyncTransform();
			}
		}

		/// <summary>
		/// Takes the anchor's pose when it has changed since the last sync, then raises OnSyncTransform.
		/// </summary>
		public void SyncTransform()
		{
			if (anchor == null)
			{
				return;
			}
			Transform target = anchor.transform;
			Vector3 scale = target.localScale;
			// Each scale axis has a 0.001 tolerance: going from 1.0 to 1.0005 is ignored, while
			// 1.0 to 1.002 syncs.
			bool scaleChanged = Mathf.Abs(scale.x - lastScale.x) > ScaleEpsilon || Mathf.Abs(scale.y - lastScale.y) > ScaleEpsilon || Mathf.Abs(scale.z - lastScale.z) > ScaleEpsilon;
			if (target.position == lastPosition && target.rotation == lastRotation && !scaleChanged)
			{
				return;
			}
			// The cached values feed the next change check.
			CacheTransform();
			transform.position = lastPosition;
			transform.rotation = lastRotation;
			transform.localScale = lastScale;
			OnSyncTransform.Invoke();
		}

		private void CacheTransform()
		{
			Transform target = anchor.transform;
			lastPosition = target.position;
			lastRotation = target.rotation;
			lastScale = target.localScale;
		}

		static UIAnchorFollower()
		{
			ActiveFollowers = new List<UIAnchorFollower>();
			OnUIAnchorsUpdated = new SimpleEvent();
		}
	}
}
