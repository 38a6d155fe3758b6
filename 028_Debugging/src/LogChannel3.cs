/*
 * A separate numbering of eleven log channels, 0 to 10 in declaration order, with no flags
 * attribute, so each value names a single channel.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000004")]
public enum LogChannel3 {
	[Token(Token = "0x4000074")]
	General = 0,
	[Token(Token = "0x4000075")]
	Frame = 1,
	[Token(Token = "0x4000076")]
	RecNet = 2,
	[Token(Token = "0x4000077")]
	BestHTTP = 3,
	[Token(Token = "0x4000078")]
	JSON = 4,
	[Token(Token = "0x4000079")]
	BootSequence = 5,
	[Token(Token = "0x400007A")]
	Async = 6,
	[Token(Token = "0x400007B")]
	Fade = 7,
	[Token(Token = "0x400007C")]
	PhotonRegion = 8,
	[Token(Token = "0x400007D")]
	PhotonRoomJoin = 9,
	[Token(Token = "0x400007E")]
	TitleScreen = 10
}
