using UnityEngine;
using UnityEngine.EventSystems;

namespace BelriTro.Core.UI
{
	/// <summary>
	/// One anchor per GameObject, so each object has a single follower binding.
	/// </summary>
	[DisallowMultipleComponent]
	public class UIAnchor : UIBehaviour
	{
		[SerializeField]
		private UIAnchorFollower follower;

		private bool hasStarted;

		private bool isFollowerActive;

		private bool isSyncPending;

		private bool HasFollower
		{
			get
			{
				return follower != null;
			}
		}

		protected override void Awake()
		{
			if (HasFollower)
			{
				follower.Initialize(this);
			}
		}

		protected override void OnEnable()
		{
			UpdateFollowerState();
		}

		protected override void OnDisable()
		{
			UpdateFollowerState();
		}

		/// <summary>
		/// The follower goes with its anchor.
		/// </summary>
		protected override void OnDestroy()
		{
			if (HasFollower)
			{
				follower.SetAnchorObjectEnabled(false);
			}
		}

		protected override void Start()
		{
			hasStarted = true;
			RefreshFollowerEnabled();
			if (isSyncPending)
			{
				SyncFollower();
			}
		}

		/// <summary>
		/// UIBehaviour calls this when a parent Canvas changes, so the follower's enabled state can
		/// be rechecked.
		/// </summary>
		protected override void OnCanvasHierarchyChanged()
		{
			RefreshFollowerEnabled();
		}

		/// <summary>
		/// Before Start the sync waits for Start.
		/// </summary>
		public void SyncFollower()
		{
			if (!hasStarted)
			{
				isSyncPending = true;
				return;
			}
			isSyncPending = false;
			if (HasFollower)
			{
				follower.SyncTransform();
			}
		}

		/// <summary>
		/// The follower shows while this anchor is active and enabled.
		/// </summary>
		private void UpdateFollowerState()
		{
			bool active = isActiveAndEnabled;
			if (!HasFollower || active == isFollowerActive)
			{
				return;
			}
			isFollowerActive = active;
			follower.SetAnchorObjectEnabled(active);
			if (active)
			{
				SyncFollower();
			}
		}

		/// <summary>
		/// The follower renders only while the canvas above this anchor, if any, is enabled.
		/// </summary>
		private void RefreshFollowerEnabled()
		{
			if (HasFollower)
			{
				Canvas parentCanvas = GetComponentInParent<Canvas>(true);
				follower.SetCanvasRenderingEnabled(parentCanvas == null || parentCanvas.isActiveAndEnabled);
			}
		}

		/// <summary>
		/// Pushes the scale to the follower at once instead of waiting for the next sync.
		/// </summary>
		public void ForceSyncFollowerScale()
		{
			if (HasFollower)
			{
				follower.ForceSyncScale();
			}
		}
	}
}
