/*
 * Mutable record of one notification: a numeric id, Local or Remote type, content, read flag,
 * title and body, held in public fields with no validation.
 */
using System;
using Il2CppDummyDll;
using BelriTro.PlatformNotifications;

[Token(Token = "0x2000002")]
public class PlatformNotification
{
	[Token(Token = "0x4000001")]
	[FieldOffset(Offset = "0x10")]
	public int Id;

	[Token(Token = "0x4000002")]
	[FieldOffset(Offset = "0x14")]
	public PlatformNotificationType Type;

	/// <summary>
	/// A reference field, so it is null until assigned; Title and Body are stored separately from
	/// it.
	/// </summary>
	[Token(Token = "0x4000003")]
	[FieldOffset(Offset = "0x18")]
	public NotificationContent Content;

	[Token(Token = "0x4000004")]
	[FieldOffset(Offset = "0x20")]
	public bool IsRead;

	[Token(Token = "0x4000005")]
	[FieldOffset(Offset = "0x28")]
	public string Title;

	[Token(Token = "0x4000006")]
	[FieldOffset(Offset = "0x30")]
	public string Body;
}
