/*
 * Marks a notification as Local or Remote; PlatformNotification stores it in its Type field.
 */
using Il2CppDummyDll;

namespace BelriTro.PlatformNotifications
{
	[Token(Token = "0x2000013")]
	public enum PlatformNotificationType
	{
		[Token(Token = "0x4000033")]
		Local,
		[Token(Token = "0x4000034")]
		Remote
	}
}
