/*
 * Describes a record source: a disposable resource handle with a set of service properties, a data
 * channel (Route) and an error classifier (Sink), which takes its connection through Accept. In
 * AutosaveService only Route and Sink are set, so every other service property stays null. Route
 * returns the service itself, so records sent and received through it end up in its TreeWalker.
 */
using Il2CppDummyDll;
using System;

[Token(Token = "0x20000A2")]
internal interface IRecordSource : IResourceHandle, IDisposable
{
	[Token(Token = "0x17000066")]
	AutosaveOptions Keys { [Token(Token = "0x6000305")] get; }

	[Token(Token = "0x17000067")]
	RecordQueue Values { [Token(Token = "0x6000306")] get; }

	[Token(Token = "0x17000068")]
	IGameSession Indexes { [Token(Token = "0x6000307")] get; }

	[Token(Token = "0x17000069")]
	ISceneLifecycle Metadata { [Token(Token = "0x6000308")] get; }

	[Token(Token = "0x1700006A")]
	ICommandExecutor Stamps { [Token(Token = "0x6000309")] get; }

	[Token(Token = "0x1700006B")]
	IMessageRouter Flags { [Token(Token = "0x600030A")] get; }

	[Token(Token = "0x1700006C")]
	RoomSessionState Owners { [Token(Token = "0x600030B")] get; }

	[Token(Token = "0x1700006D")]
	IPendingOperation Labels { [Token(Token = "0x600030C")] get; }

	[Token(Token = "0x1700006E")]
	IRouteResolver Groups { [Token(Token = "0x600030D")] get; }

	[Token(Token = "0x1700006F")]
	IRoomEvents Schemas { [Token(Token = "0x600030E")] get; }

	[Token(Token = "0x17000070")]
	ISessionWorker Cursor { [Token(Token = "0x600030F")] get; }

	[Token(Token = "0x17000071")]
	IRequestSender2 Logs { [Token(Token = "0x6000310")] get; }

	[Token(Token = "0x17000072")]
	IHandlerSubscriber Queue { [Token(Token = "0x6000311")] get; }

	[Token(Token = "0x17000073")]
	ITaskRegistry Cache { [Token(Token = "0x6000312")] get; }

	[Token(Token = "0x17000074")]
	RecordBuffer Buffer { [Token(Token = "0x6000313")] get; }

	[Token(Token = "0x17000075")]
	ISubscriptionChannel Snapshot { [Token(Token = "0x6000314")] get; }

	[Token(Token = "0x17000076")]
	IOperationBinder Lock { [Token(Token = "0x6000315")] get; }

	[Token(Token = "0x17000077")]
	IRecordSink Trail { [Token(Token = "0x6000316")] get; }

	[Token(Token = "0x17000078")]
	IRequestSender Policy { [Token(Token = "0x6000317")] get; }

	[Token(Token = "0x17000079")]
	IDataTransformer Path { [Token(Token = "0x6000318")] get; }

	[Token(Token = "0x1700007A")]
	IRouteTable Token { [Token(Token = "0x6000319")] get; }

	[Token(Token = "0x1700007B")]
	IQueryExecutor Span { [Token(Token = "0x600031A")] get; }

	[Token(Token = "0x1700007C")]
	IHandlerRegistry Handle { [Token(Token = "0x600031B")] get; }

	[Token(Token = "0x1700007D")]
	IIdObserver Filter { [Token(Token = "0x600031C")] get; }

	[Token(Token = "0x1700007E")]
	IRoomScope Window { [Token(Token = "0x600031D")] get; }

	[Token(Token = "0x1700007F")]
	IRetryPolicy Counter { [Token(Token = "0x600031E")] get; }

	[Token(Token = "0x17000080")]
	IRecordStoreProvider Marker { [Token(Token = "0x600031F")] get; }

	/// <summary>
	/// Records pass through this channel; in AutosaveService it is the service itself, whose
	/// TrySend and TryReceive return false once it is disposed.
	/// </summary>
	[Token(Token = "0x17000081")]
	IDataChannel Route { [Token(Token = "0x6000320")] get; }

	[Token(Token = "0x17000082")]
	RecordPath Summary { [Token(Token = "0x6000321")] get; }

	/// <summary>
	/// AutosaveService gives an ItemBatch here. It looks for a rule for the exception's type, then
	/// for each base type in turn. If none is found, it gives code 0 and the exception's own
	/// message.
	/// </summary>
	[Token(Token = "0x17000083")]
	IErrorClassifier Sink { [Token(Token = "0x6000322")] get; }

	/// <summary>
	/// AutosaveService only stores the connection as its Resource, replacing any earlier one; its
	/// record methods never read it, so calling this before or after TrySend changes nothing there.
	/// </summary>
	[Token(Token = "0x6000323")]
	void Accept(ConnectionInfo connection);
}
