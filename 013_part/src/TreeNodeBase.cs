using System;
using System.Collections.Generic;
using System.Linq;
using Il2CppDummyDll;

/// <summary>
/// Record repository kept in memory: one record per room, subroom and kind.
/// </summary>
[Token(Token = "0x20000E5")]
internal abstract partial class TreeNodeBase : IRecordRepository
{
	private readonly Dictionary<(long, long, AutosaveKind), ISnapshot> records = new Dictionary<(long, long, AutosaveKind), ISnapshot>();

	public abstract FileLayoutKind Layout { get; }

	public bool TryGetRecord(long roomId, long subRoomId, AutosaveKind kind, out ISnapshot snapshot)
	{
		lock (records)
		{
			return records.TryGetValue((roomId, subRoomId, kind), out snapshot);
		}
	}

	public IEnumerable<ISnapshot> GetAllRecords(AutosaveKind kind)
	{
		lock (records)
		{
			return records.Where(pair => pair.Key.Item3 == kind).Select(pair => pair.Value).ToList();
		}
	}

	/// <summary>
	/// Makes the record of a search result for a room, subroom and kind, and keeps it in place of
	/// the one before.
	/// </summary>
	public ISnapshot GetRecord(long roomId, long subRoomId, SearchResult searchResult, AutosaveKind kind)
	{
		var snapshot = new RoomSnapshot(roomId, subRoomId, searchResult, Layout, DateTime.UtcNow);
		Keep(roomId, subRoomId, kind, snapshot);
		OnStored(roomId, subRoomId, kind, searchResult);
		return snapshot;
	}

	protected void Keep(long roomId, long subRoomId, AutosaveKind kind, ISnapshot snapshot)
	{
		lock (records)
		{
			records[(roomId, subRoomId, kind)] = snapshot;
		}
	}

	/// <summary>
	/// Drops the records of a room and subroom, of every kind.
	/// </summary>
	public virtual void Remove(long roomId, long subRoomId)
	{
		lock (records)
		{
			foreach (AutosaveKind kind in Enum.GetValues<AutosaveKind>())
			{
				records.Remove((roomId, subRoomId, kind));
			}
		}
	}

	/// <summary>
	/// Called once a new record is kept.
	/// </summary>
	protected virtual void OnStored(long roomId, long subRoomId, AutosaveKind kind, SearchResult searchResult)
	{
	}
}
