/*
 * Holds, as one read-only value, a header, two views of entry items, wrapped payloads and raw
 * protobuf bytes.
 */
using System.Collections.Generic;
using Google.Protobuf;

public readonly struct DataEnvelope
{
    public readonly Header Root;

    public readonly IEnumerable<EntryItem> Items;

    public readonly IReadOnlyList<EntryItem> Entries;

    public readonly IReadOnlyList<Wrapper<Payload>> Payloads;

    public readonly ByteString Data;

    /// <summary>
    /// Creates an instance of <see cref="DataEnvelope"/>.
    /// </summary>
    public DataEnvelope(Header root, IEnumerable<EntryItem> items, IReadOnlyList<EntryItem> entries, IReadOnlyList<Wrapper<Payload>> payloads, ByteString data)
    {
        // The constructor stores each reference as passed, with no checks or copies, so a later
        // change to a passed list shows through Entries or Payloads.
        Root = root;
        Items = items;
        Entries = entries;
        Payloads = payloads;
        Data = data;
    }
}
