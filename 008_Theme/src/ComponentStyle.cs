/// <summary>
/// Lists component style kinds with implicit values counting up from zero in declaration order, so
/// Default is zero and inserting a member shifts every later value.
/// </summary>
public enum ComponentStyle
{
	Default,
	FlatOrange,
	FlatWhite,
	InputToggle,
	Chips,
	Switch,
	WhitePagingBlob,
	RSVPToggleHeaderSection,
	CardSelectableToggle,
	ChipsDark,
	MainNavToggle,
	ListItem,
	NotiUnread,
	FlatPrimary,
	CharadePen,
	ShareCam,
	CardSelectableToggleWithBacking,
	SecondaryHeaderSectionToggle,
	PrimaryToSecondaryHeader,
	NegativeToSecondaryHeader,
	LimitedEventPrimary,
	LimitedEventSecondary,
	RoomCardWithLimitedEvent,
	MainNavVrDetach,
	HomeMainNav
}
