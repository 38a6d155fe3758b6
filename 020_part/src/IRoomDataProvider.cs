/*
 * Declares three sources of Protobuf ByteString ids: valid room key replication ids, currencies
 * and consumables.
 */
using System.Collections.Generic;
using Google.Protobuf;

public interface IRoomDataProvider
{
    IEnumerable<ByteString> GetValidRoomKeyReplicationIds();

    IEnumerable<ByteString> GetValidRoomCurrencies();

    IEnumerable<ByteString> GetValidRoomConsumables();
}
