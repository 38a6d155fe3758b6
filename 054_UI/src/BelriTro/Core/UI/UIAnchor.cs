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
				return default(bool);
			}
		}

		protected override void Awake()
		{
		}

		protected override void OnEnable()
		{
		}

		protected override void OnDisable()
		{
		}

		protected override void OnDestroy()
		{
		}

		protected override void Start()
		{
		}

		/// <summary>
		/// UIBehaviour calls this when a parent Canvas changes, so the follower's enabled state can
		/// be rechecked.
		/// </summary>
		protected override void OnCanvasHierarchyChanged()
		{
		}

		public void SyncFollower()
		{
		}

		private void UpdateFollowerState()
		{
		}

		private void RefreshFollowerEnabled()
		{
		}

		/// <summary>
		/// Pushes the scale to the follower at once instead of waiting for the next sync.
		/// </summary>
		public void ForceSyncFollowerScale()
		{
		}
	}
}
