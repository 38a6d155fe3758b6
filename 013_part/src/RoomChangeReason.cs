/*
 * Lists four reasons for a room change. None is the first member, so it is the enum's default
 * value, 0.
 */
using Il2CppDummyDll;

[Token(Token = "0x200000E")]
public enum RoomChangeReason
{
	[Token(Token = "0x400000F")]
	None,
	[Token(Token = "0x4000010")]
	Misc,
	[Token(Token = "0x4000011")]
	LoadNewRoom,
	[Token(Token = "0x4000012")]
	ReloadRoom
}
