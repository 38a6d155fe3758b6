/*
 * Declares a channel keyed by owner and target ids. It sends search results tagged with an
 * autosave kind, yields snapshots either by polling or through the Received event, and
 * acknowledges owner and target pairs.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000005")]
public interface IDataChannel
{
	[Token(Token = "0x14000001")]
	event Action<ISnapshot> Received;

	[Token(Token = "0x6000007")]
	bool TrySend(long ownerId, long targetId, SearchResult result, AutosaveKind kind);

	[Token(Token = "0x6000008")]
	bool TryReceive(long ownerId, long targetId, out ISnapshot snapshot);

	[Token(Token = "0x6000009")]
	bool TryReceiveKeyed(long ownerId, long targetId, AutosaveKind kind, out ISnapshot snapshot);

	[Token(Token = "0x600000A")]
	void Acknowledge(long ownerId, long targetId);
}
