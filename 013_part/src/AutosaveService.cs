using Il2CppDummyDll;
using System;

/// <summary>
/// The room record service. It keeps the records on this machine, in a folder when one is given
/// (else in memory), and hands them on through its data channel (Route); its errors are classified
/// by an ItemBatch (Sink). The other services of a record source are not provided by any class of
/// the program, so they stay unset.
/// </summary>
[Token(Token = "0x200007F")]
internal sealed partial class AutosaveService : IRecordSource, IResourceHandle, IDisposable, IDataChannel
{
	private readonly TreeWalker records;

	private bool disposed;

	public AutosaveService(string folder = null)
	{
		records = new TreeWalker(folder);
		Sink = new ItemBatch();
	}

	public ConnectionInfo Resource { get; private set; }

	public IDataChannel Route => this;

	public IErrorClassifier Sink { get; }

	public AutosaveOptions Keys { get; }
	public RecordQueue Values { get; }
	public IGameSession Indexes { get; }
	public ISceneLifecycle Metadata { get; }
	public ICommandExecutor Stamps { get; }
	public IMessageRouter Flags { get; }
	public RoomSessionState Owners { get; }
	public IPendingOperation Labels { get; }
	public IRouteResolver Groups { get; }
	public IRoomEvents Schemas { get; }
	public ISessionWorker Cursor { get; }
	public IRequestSender2 Logs { get; }
	public IHandlerSubscriber Queue { get; }
	public ITaskRegistry Cache { get; }
	public RecordBuffer Buffer { get; }
	public ISubscriptionChannel Snapshot { get; }
	public IOperationBinder Lock { get; }
	public IRecordSink Trail { get; }
	public IRequestSender Policy { get; }
	public IDataTransformer Path { get; }
	public IRouteTable Token { get; }
	public IQueryExecutor Span { get; }
	public IHandlerRegistry Handle { get; }
	public IIdObserver Filter { get; }
	public IRoomScope Window { get; }
	public IRetryPolicy Counter { get; }
	public IRecordStoreProvider Marker { get; }
	public RecordPath Summary { get; }

	/// <summary>
	/// Takes the connection the records belong to.
	/// </summary>
	public void Accept(ConnectionInfo connection)
	{
		Resource = connection;
	}

	public event Action<ISnapshot> Received;

	/// <summary>
	/// Keeps the result as the record of the room (owner), subroom (target) and kind, and raises
	/// Received with it.
	/// </summary>
	public bool TrySend(long ownerId, long targetId, SearchResult result, AutosaveKind kind)
	{
		if (disposed)
		{
			return false;
		}
		ISnapshot snapshot = records.GetRecord(ownerId, targetId, result, kind);
		Received?.Invoke(snapshot);
		return true;
	}

	/// <summary>
	/// The newest record of the room and subroom, of any kind.
	/// </summary>
	public bool TryReceive(long ownerId, long targetId, out ISnapshot snapshot)
	{
		snapshot = null;
		foreach (AutosaveKind kind in Enum.GetValues<AutosaveKind>())
		{
			if (TryReceiveKeyed(ownerId, targetId, kind, out ISnapshot found) && (snapshot == null || found.Timestamp > snapshot.Timestamp))
			{
				snapshot = found;
			}
		}
		return snapshot != null;
	}

	public bool TryReceiveKeyed(long ownerId, long targetId, AutosaveKind kind, out ISnapshot snapshot)
	{
		snapshot = null;
		return !disposed && records.TryGetRecord(ownerId, targetId, kind, out snapshot);
	}

	/// <summary>
	/// The records of the room and subroom have been taken: they are dropped.
	/// </summary>
	public void Acknowledge(long ownerId, long targetId)
	{
		records.Remove(ownerId, targetId);
	}

	public void Dispose()
	{
		disposed = true;
		Received = null;
	}
}
