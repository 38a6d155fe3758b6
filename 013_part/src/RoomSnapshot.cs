using System;
using System.IO;

/// <summary>
/// A room record: the saved data of one room and subroom, with the layout it was written in and
/// when.
/// </summary>
internal sealed class RoomSnapshot : ISnapshot
{
	private readonly long roomId;

	private readonly long subRoomId;

	private readonly SearchResult result;

	public RoomSnapshot(long roomId, long subRoomId, SearchResult result, FileLayoutKind meta, DateTime timestamp)
	{
		this.roomId = roomId;
		this.subRoomId = subRoomId;
		this.result = result;
		Meta = meta;
		Timestamp = timestamp;
	}

	public FileLayoutKind Meta { get; }

	public DateTime Timestamp { get; }

	/// <summary>
	/// Throws when the record was written in a layout the game does not know.
	/// </summary>
	public void Validate()
	{
		if (Meta == FileLayoutKind.INVALID || !Enum.IsDefined(Meta))
		{
			throw new InvalidDataException($"Room record {roomId}/{subRoomId} has an unknown layout {(byte)Meta}.");
		}
	}

	public bool TryResolveRef(long ownerId, long targetId, out SearchResult result)
	{
		result = ownerId == roomId && targetId == subRoomId ? this.result : default(SearchResult);
		return ownerId == roomId && targetId == subRoomId;
	}

	public bool Equals(ISnapshot other)
	{
		return other is RoomSnapshot snapshot && snapshot.roomId == roomId && snapshot.subRoomId == subRoomId
			&& snapshot.Meta == Meta && snapshot.Timestamp == Timestamp && Equals(snapshot.result.Data, result.Data);
	}
}
