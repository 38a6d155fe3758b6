/// <summary>
/// Fourteen values numbered 0 to 13 in declared order, so reordering them changes their integer
/// values.
/// </summary>
public enum NavigationSource
{
	ChatPage,
	PlayerDetailsScreen,
	ActionCode,
	FriendImport,
	PlatformFriendInvite,
	PlatformNotification,
	WatchNotification,
	LegacyHomeScreen,
	NavigationBar,
	LegacyChatPage,
	MobileHomeChat,
	PlayerProfile,
	ShareContent,
	HUDHotbarShortcut
}
