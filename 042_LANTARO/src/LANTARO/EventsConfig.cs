/*
 * Holds editor-set settings for broadcast events: two dialog card prefabs and two lists that pair
 * each BroadcastPermissionMode value with a friendly name, one for granting broadcast permission
 * and one for requesting it. Instance loads the asset once and keeps it in a static field.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LANTARO
{
	public class EventsConfig : ScriptableObject
	{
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

		[SerializeField]
		private List<BroadcastPermissionsModeFriendlyNameMapping> _broadcastPermissionModes;

		[SerializeField]
		private List<BroadcastPermissionsModeFriendlyNameMapping> _requestBroadcastPermissionModes;

		/// <summary>
		/// The asset shipped as Resources/EventsConfig, loaded when first asked for.
		/// </summary>
		public static EventsConfig Instance
		{
			get
			{
				if (_instance == null)
				{
					// Resources.Load returns null when no EventsConfig asset has that name, so the
					// field stays null and every later read tries the load again.
					_instance = Resources.Load<EventsConfig>(nameof(EventsConfig));
				}
				return _instance;
			}
		}

		public List<BroadcastPermissionsModeFriendlyNameMapping> BroadcastPermissionModes => _broadcastPermissionModes;

		public List<BroadcastPermissionsModeFriendlyNameMapping> RequestBroadcastPermissionModes => _requestBroadcastPermissionModes;
	}
}
