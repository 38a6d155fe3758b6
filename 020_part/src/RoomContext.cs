using System.Collections.Generic;
using Google.Protobuf;

/// <summary>
/// A room's saved data being loaded: what its DataEnvelope holds, the client loading it, and the
/// settings for migrating its graph.
/// </summary>
public class RoomContext
{
	public Header Root;

	public List<EntryItem> Items = new List<EntryItem>();

	public IReadOnlyList<EntryItem> Entries;

	public IReadOnlyList<Wrapper<Payload>> Payloads;

	public ByteString Data;

	public IClientIdentity Client;

	public GraphSettings Settings;

	public MigrationOptions Options;
}
