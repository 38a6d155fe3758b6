/*
 * Read-only view of a service: an enabled flag, a retry count and a last sync time, which may be
 * null.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000016")]
public interface IServiceInfo
{
	[Token(Token = "0x17000007")]
	bool IsEnabled { [Token(Token = "0x600006D")] get; }

	[Token(Token = "0x17000008")]
	int RetryCount { [Token(Token = "0x600006E")] get; }

	[Token(Token = "0x17000009")]
	DateTime? LastSyncTime { [Token(Token = "0x600006F")] get; }
}
