/*
 * Declares the whole surface of a game session. It covers lifecycle calls, record and entry
 * persistence with commit and rollback, requests and reads keyed by owner and target ids, scene
 * loading and progress reporting. Many of its asynchronous calls take a CancellationToken, and
 * some also take a TimerHost<string>.StackTimer. The session also exposes readiness flags
 * (IsActive, IsReady, IsLoaded, IsOpen, IsConnected), and the interface itself sets no order among
 * them or among the calls.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Il2CppDummyDll;
using BelriTro.Persistence;
using UnityEngine;
using UnityEngine.SceneManagement;

[Token(Token = "0x20000A7")]
public interface IGameSession
{
	[Token(Token = "0x17000084")]
	IMatchmakingSession Context
	{
		[Token(Token = "0x600032E")]
		get;
	}

	[Token(Token = "0x17000085")]
	int Version
	{
		[Token(Token = "0x600032F")]
		get;
	}

	/// <summary>
	/// Transform returns a RecordContext, while Apply takes one and returns nothing. The interface
	/// does not say whether the returned context is the same instance.
	/// </summary>
	[Token(Token = "0x6000330")]
	RecordContext Transform(RecordContext record);

	[Token(Token = "0x6000331")]
	void Apply(RecordContext record);

	[Token(Token = "0x17000086")]
	bool IsActive
	{
		[Token(Token = "0x6000332")]
		get;
	}

	[Token(Token = "0x6000333")]
	void Reset();

	[Token(Token = "0x6000334")]
	Task WriteAsync(TimerHost<string>.StackTimer timer, CancellationToken cancellationToken);

	[Token(Token = "0x6000335")]
	void SetVolume(float volume);

	[Token(Token = "0x6000336")]
	void SetLabel(string label);

	[Token(Token = "0x6000337")]
	IReadOnlyList<RoomTimer> GetHistory();

	[Token(Token = "0x6000338")]
	IDisposable Subscribe(object owner, RoomTimer timer);

	[Token(Token = "0x6000339")]
	Batch BuildBatch(IEnumerable<EntityKey> keys);

	[Token(Token = "0x17000087")]
	bool IsReady
	{
		[Token(Token = "0x600033A")]
		get;
	}

	[Token(Token = "0x17000088")]
	bool IsLoaded
	{
		[Token(Token = "0x600033B")]
		get;
	}

	[Token(Token = "0x600033C")]
	void SetSlot(int slot);

	[Token(Token = "0x600033D")]
	Task FlushAsync();

	[Token(Token = "0x600033E")]
	void Close();

	/// <summary>
	/// Reports success as a bool, while Lock further down returns an IDisposable instead.
	/// </summary>
	[Token(Token = "0x600033F")]
	bool TryLock();

	[Token(Token = "0x6000340")]
	Task CommitAsync(CancellationToken cancellationToken);

	[Token(Token = "0x6000341")]
	Task RollbackAsync(CancellationToken cancellationToken);

	/// <summary>
	/// Takes a DateTime and yields a ConfirmChoice rather than loaded data.
	/// </summary>
	[Token(Token = "0x6000342")]
	Task<ConfirmChoice> LoadByDateAsync(DateTime date, CancellationToken cancellationToken);

	[Token(Token = "0x6000343")]
	Task<bool> ExistsAsync(CancellationToken cancellationToken);

	[Token(Token = "0x6000344")]
	void Detach();

	/// <summary>
	/// Combines a connection, an entry, any number of persistence views and a query context into a
	/// PlayerIdSet. Update later takes a PlayerIdSet by readonly reference (in).
	/// </summary>
	[Token(Token = "0x6000345")]
	PlayerIdSet Query(ConnectionHandle connection, EntryContext entry, IEnumerable<PersistenceView> views, QueryContext queryContext);

	[Token(Token = "0x6000346")]
	void Remove(EntryContext entry);

	[Token(Token = "0x6000347")]
	void Update(EntityKey key, in PlayerIdSet playerIds);

	[Token(Token = "0x6000348")]
	Task InsertAsync(EntryContext entry, bool force, CancellationToken cancellationToken);

	[Token(Token = "0x6000349")]
	Task PollAsync(CancellationToken cancellationToken);

	/// <summary>
	/// Carries every argument of a request in one call. The flag is a nullable EnabledFlag, so null
	/// is a valid argument both here and in NotifyChange.
	/// </summary>
	[Token(Token = "0x600034A")]
	void SendRequest(long ownerId, long targetId, CacheKey cacheKey, HistoryMessage history, SearchResult result, CacheTarget target, EnabledFlag? flag);

	[Token(Token = "0x600034B")]
	void NotifyChange(long ownerId, long targetId, EnabledFlag? flag);

	[Token(Token = "0x600034C")]
	void Add(PersistenceView view);

	[Token(Token = "0x600034D")]
	bool Contains(PersistenceView view);

	/// <summary>
	/// Uses the Try pattern: the bool return reports success, and the ChangeRecord for the key
	/// under the given binding comes back through the out parameter.
	/// </summary>
	[Token(Token = "0x600034E")]
	bool TryGet(EntityKey key, BindingContext binding, out ChangeRecord record);

	[Token(Token = "0x600034F")]
	Task ConnectAsync(CancellationToken cancellationToken);

	[Token(Token = "0x6000350")]
	void Disconnect();

	[Token(Token = "0x6000351")]
	IDisposable BeginScope();

	[Token(Token = "0x6000352")]
	void Bind(EntryContext entry, BindingContext binding);

	/// <summary>
	/// The parameter order here is options, then the cancellation token, then the timer. WriteAsync
	/// and StartAsync take the timer first, so positional calls must not be mixed up.
	/// </summary>
	[Token(Token = "0x6000353")]
	Task<bool> ValidateAsync(AutosaveOptions options, CancellationToken cancellationToken, TimerHost<string>.StackTimer timer);

	/// <summary>
	/// Of the two flush calls, only this synchronous one accepts a cancellation token; FlushAsync
	/// takes no arguments.
	/// </summary>
	[Token(Token = "0x6000354")]
	void Flush(CancellationToken cancellationToken);

	[Token(Token = "0x6000355")]
	Task<ProfileData> FetchProfileAsync(ProfileRequest request);

	[Token(Token = "0x6000356")]
	Task<CacheKey> FetchAsync(long ownerId, bool refresh, CancellationToken cancellationToken);

	/// <summary>
	/// Reads for an owner and target pair starting at offset, and returns a HistoryMessage, the
	/// same type that SendRequest accepts.
	/// </summary>
	[Token(Token = "0x6000357")]
	Task<HistoryMessage> ReadRangeAsync(long ownerId, long targetId, long offset, CancellationToken cancellationToken);

	[Token(Token = "0x6000358")]
	Task<ItemData> FindByNameAsync(string name, CancellationToken cancellationToken);

	/// <summary>
	/// The range is given by two QueryBuilder.RangeBound values plus a result limit. Unlike
	/// FindByNameAsync, this takes no CancellationToken.
	/// </summary>
	[Token(Token = "0x6000359")]
	Task<ItemData> SearchAsync(string name, long ownerId, long targetId, string query, QueryBuilder.RangeBound lower, QueryBuilder.RangeBound upper, int limit);

	[Token(Token = "0x17000089")]
	bool IsOpen
	{
		[Token(Token = "0x600035A")]
		get;
	}

	/// <summary>
	/// Returns the OperationRequest type that both IMessageRouter.Route and IRouteTable.Route
	/// accept.
	/// </summary>
	[Token(Token = "0x1700008A")]
	OperationRequest Options
	{
		[Token(Token = "0x600035B")]
		get;
	}

	[Token(Token = "0x600035C")]
	bool IsEmpty();

	[Token(Token = "0x600035D")]
	bool HasChanges();

	/// <summary>
	/// Returns a single bool for the whole batch, so the result alone does not show which records
	/// were removed.
	/// </summary>
	[Token(Token = "0x600035E")]
	bool RemoveAll(IEnumerable<ChangeRecord> records);

	[Token(Token = "0x600035F")]
	void RegisterObjects(List<GameObject> objects);

	[Token(Token = "0x6000360")]
	float GetProgress();

	/// <summary>
	/// Uses the Try pattern for a Unity Scene, handing it back through out. LoadSceneAsync is the
	/// asynchronous path that returns a Scene directly.
	/// </summary>
	[Token(Token = "0x6000361")]
	bool TryGetScene(string sceneName, out Scene scene);

	/// <summary>
	/// The mode is Unity's LoadSceneMode (Single or Additive), and activate is a separate flag
	/// passed alongside it.
	/// </summary>
	[Token(Token = "0x6000362")]
	Task<Scene> LoadSceneAsync(string sceneName, LoadSceneMode mode, bool activate, TimerHost<string>.StackTimer timer);

	[Token(Token = "0x6000363")]
	void Unload();

	/// <summary>
	/// Parses a protobuf ByteString and reports success as a bool instead of returning the parsed
	/// value.
	/// </summary>
	[Token(Token = "0x6000364")]
	bool TryParse(ByteString data);

	[Token(Token = "0x1700008B")]
	bool IsConnected
	{
		[Token(Token = "0x6000365")]
		get;
	}

	[Token(Token = "0x6000366")]
	void Start();

	[Token(Token = "0x6000367")]
	void Stop();

	/// <summary>
	/// Handlers receive a float, the same value type that Progress and GetProgress return.
	/// </summary>
	[Token(Token = "0x1400001D")]
	event Action<float> ProgressChanged;

	[Token(Token = "0x1700008C")]
	float Progress
	{
		[Token(Token = "0x600036A")]
		get;
	}

	[Token(Token = "0x600036B")]
	void Initialize(RoomInstance room);

	/// <summary>
	/// StartAsync, StopAsync and PauseAsync share one signature shape, a StackTimer first and then
	/// a CancellationToken. Resume is synchronous and takes no arguments.
	/// </summary>
	[Token(Token = "0x600036C")]
	Task StartAsync(TimerHost<string>.StackTimer timer, CancellationToken cancellationToken);

	[Token(Token = "0x600036D")]
	Task StopAsync(TimerHost<string>.StackTimer timer, CancellationToken cancellationToken);

	[Token(Token = "0x600036E")]
	Task PauseAsync(TimerHost<string>.StackTimer timer, CancellationToken cancellationToken);

	[Token(Token = "0x600036F")]
	void Resume();

	[Token(Token = "0x6000370")]
	IDisposable Lock();

	[Token(Token = "0x6000371")]
	IServiceLifecycle CreateSnapshot();

	[Token(Token = "0x6000372")]
	Task ShutdownAsync(CancellationToken cancellationToken);
}
