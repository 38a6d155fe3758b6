using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace BelriTro.Core.UI
{
	[DisallowMultipleComponent]
	public class UIAnchorFollower : UIBehaviour
	{
		/// <summary>
		/// These strings are keys for SetEnabledForReason, so different sources can each ask to
		/// disable the follower.
		/// </summary>
		private const string CanvasHierarchyDisabledReason = "CanvasHierarchyDisabled";

		private const string AnchorObjectDisabledReason = "AnchorObjectDisabled";

		/// <summary>
		/// Scale changes smaller than this count as unchanged, which stops float noise from forcing
		/// a resync.
		/// </summary>
		private const float ScaleEpsilon = 0.001f;

		/// <summary>
		/// This static list is shared by all followers, and ResetStatics clears statics that would
		/// otherwise outlive a play session.
		/// </summary>
		private static readonly List<UIAnchorFollower> ActiveFollowers;

		public static readonly SimpleEvent OnUIAnchorsUpdated;

		public readonly SimpleEvent OnSyncTransform;

		/// <summary>
		/// A single static host serves every follower.
		/// </summary>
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

		private static void ResetStatics()
		{
		}

		private static void RegisterCallbacks()
		{
		}

		public static void SyncAllFollowers()
		{
		}

		public UIAnchor Anchor
		{
			get
			{
				return null;
			}
		}

		private bool IsCanvasVisible
		{
			get
			{
				return default(bool);
			}
		}

		protected override void Awake()
		{
		}

		protected override void OnDestroy()
		{
		}

		public void Initialize(UIAnchor targetAnchor)
		{
		}

		public void SetAnchorObjectEnabled(bool enabled)
		{
		}

		public void SetCanvasRenderingEnabled(bool enabled)
		{
		}

		public void ForceSyncScale()
		{
		}

		/// <summary>
		/// The reason object tells apart the causes that toggle the same follower.
		/// </summary>
		private void SetEnabledForReason(bool enabled, object reason)
		{
		}

		private void ApplyEnabled(bool enabled)
		{
		}

		public void SyncTransform()
		{
		}

		private void CacheTransform()
		{
		}

		static UIAnchorFollower()
		{
		}
	}
}
