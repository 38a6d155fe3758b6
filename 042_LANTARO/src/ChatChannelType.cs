/// <summary>
/// Two chat channel kinds: PlayerChats (value 0) and ClubChats (value 1).
/// </summary>
public enum ChatChannelType
{
	PlayerChats,
	ClubChats
}
