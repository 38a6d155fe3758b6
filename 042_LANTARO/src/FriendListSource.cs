/// <summary>
/// Eighteen friend list sources with implicit values 0 to 17, from ServerSearch first to
/// LocalAndMutualBlocks last.
/// </summary>
public enum FriendListSource
{
	ServerSearch,
	AllFriends,
	Recent,
	Nearby,
	Blocked,
	MySubscriptions,
	FriendsInRoom,
	RoomOwners,
	RoomModerators,
	TopCreators,
	OnlineFriends,
	ChatThread,
	FriendsAttendingEvent,
	MutualFriends,
	PartyMembers,
	Favorited,
	Custom,
	LocalAndMutualBlocks
}
