/*
 * Groups a record source, room data, a protobuf ByteString payload and a LockRetryRunner as
 * private state.
 */
using Google.Protobuf;

internal struct RoomSender
{
    private IRecordSource roomManager;

    private RoomData data;

    private ByteString payload;

    private LockRetryRunner operationContext;
}
