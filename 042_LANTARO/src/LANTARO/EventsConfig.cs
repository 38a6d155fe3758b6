using System;
using System.Collections.Generic;
using UnityEngine;

namespace LANTARO
{
	/// <summary>
	/// Settings asset holding the broadcaster dialog card prefabs and the display names for
	/// broadcast permission modes.
	/// </summary>
	public class EventsConfig : ScriptableObject
	{
		/// <summary>
		/// Pairs one permission mode with the name shown for it.
		/// </summary>
		[Serializable]
		public struct BroadcastPermissionsModeFriendlyNameMapping
		{
			public BroadcastPermissionMode EnumValue;

			public string FriendlyName;
		}

		private static EventsConfig _instance;

		[SerializeField]
		public GameObject BroadcasterViewDialogCard;

		[SerializeField]
		public GameObject BroadcasterManageDialogCard;

		/// <summary>
		/// Display names for the modes a broadcaster can set.
		/// </summary>
		[SerializeField]
		private List<BroadcastPermissionsModeFriendlyNameMapping> _broadcastPermissionModes;

		/// <summary>
		/// Display names for the modes a request can ask for, kept apart from the list above.
		/// </summary>
		[SerializeField]
		private List<BroadcastPermissionsModeFriendlyNameMapping> _requestBroadcastPermissionModes;

		public static EventsConfig Instance => null;

		public List<BroadcastPermissionsModeFriendlyNameMapping> BroadcastPermissionModes => null;

		public List<BroadcastPermissionsModeFriendlyNameMapping> RequestBroadcastPermissionModes => null;
	}
}
