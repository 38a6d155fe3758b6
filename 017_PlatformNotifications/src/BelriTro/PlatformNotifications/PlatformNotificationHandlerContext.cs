/*
 * Names the four situations in which a notification handler can be invoked; both notification
 * handler delegates receive one with each notification.
 */
using Il2CppDummyDll;

namespace BelriTro.PlatformNotifications
{
	[Token(Token = "0x200000D")]
	public enum PlatformNotificationHandlerContext
	{
		[Token(Token = "0x400000C")]
		AppRunning,
		[Token(Token = "0x400000D")]
		AppForegrounded,
		[Token(Token = "0x400000E")]
		AppLaunched,
		[Token(Token = "0x400000F")]
		DismissedAtLaunch
	}
}
