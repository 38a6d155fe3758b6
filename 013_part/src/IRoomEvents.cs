/*
 * Declares internal room notifications: an Opened event, three StateChangedHandler events (Joined,
 * Left, Changed), and a Toggled event carrying a SaveTrigger and a bool. Enter, Exit and Select
 * each take a BackoffPolicy. SetActive's arguments match the payload of Toggled.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000019")]
internal interface IRoomEvents : IMessageSink, IDisposable
{
	[Token(Token = "0x14000007")]
	event Action Opened;

	[Token(Token = "0x14000008")]
	event StateChangedHandler Joined;

	[Token(Token = "0x14000009")]
	event StateChangedHandler Left;

	[Token(Token = "0x1400000A")]
	event StateChangedHandler Changed;

	[Token(Token = "0x1400000B")]
	event Action<SaveTrigger, bool> Toggled;

	[Token(Token = "0x600005A")]
	void Refresh();

	[Token(Token = "0x600005B")]
	void Enter(BackoffPolicy policy);

	[Token(Token = "0x600005C")]
	void Exit(BackoffPolicy policy);

	[Token(Token = "0x600005D")]
	void Select(BackoffPolicy policy);

	[Token(Token = "0x600005E")]
	void SetActive(SaveTrigger trigger, bool active);
}
