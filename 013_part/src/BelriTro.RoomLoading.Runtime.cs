/*
 * Declares the contracts and value types for loading, saving and querying rooms, with no behaviour
 * of its own. A room store provider hands out per-room data sources, each split into fetching raw
 * bytes and decoding them. Matchmaking, lifecycle and query interfaces are keyed by the long-based
 * room aliases. Several internal interfaces share IMessageSink, so each of them receives record
 * sources through Dispatch and is disposable.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

using NetworkID   = System.Int64;
using SubroomID   = System.Int64;


internal partial class RoomQueryService : IRoomQuery
{
}


[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
public class CryptoHelper
{
}


public interface ISaveSnapshot : IEquatable<ISaveSnapshot>
{
	int Version { get; }

	/// <summary>
	/// CanBeNull marks Account as possibly absent, so callers must check it for null before reading
	/// it.
	/// </summary>
	[JetBrains.Annotations.CanBeNull]
	AccountSummary Account { get; }

	/// <summary>
	/// Revision and Timestamp are nullable structs; check HasValue before reading Value, or an
	/// InvalidOperationException is thrown.
	/// </summary>
	Nullable<ExpiryInfo> Revision { get; }
	Nullable<EntryFlags> Timestamp { get; }

	Task<OperationResult> FetchResultAsync();

	[JetBrains.Annotations.CanBeNull]
	SaveSource Source { get; }
}


/// <summary>The versions of saved room files written by the game.</summary>
public enum FileLayoutKind : byte
{
	INVALID = 0,
	CHECKSUM = 2,
	BETTER_FILE_LAYOUT = 3
}


internal interface IAsyncValidator
{
	Task<Boolean> ValidateAsync(CancellationToken cancellationToken);
}


public interface ISceneLifecycle
{
	void HandleSceneChanged(UnityEngine.SceneManagement.Scene scene);

	Boolean IsActive { get; }
	String DisplayName { get; }

	Task ProcessRequestAsync(MainAsset mainAsset, CancellationToken cancellationToken);

	Task InitializeAsync();
}


public interface IRecordStoreProvider
{
	bool IsEnabled { get; }
	string StoragePath { get; }

	void Flush();
	IQueryService OpenStream(NetworkID roomId);
	/// <summary>
	/// The page and index caches are bound to one room and keyed by AssetKey within it, while the
	/// default cache takes the room id as its key.
	/// </summary>
	IDataSource<AssetKey, Batch> GetPageCache(NetworkID roomId);
	IDataSource<AssetKey, EntryContext> GetIndexCache(NetworkID roomId);
	IDataSource<NetworkID, PageData> GetDefaultCache();

	Task<Boolean> VerifySignature(byte[] data, byte[] signature, CancellationToken cancellationToken);
}


public interface IDataSource<TGetDataArg, TData>
{
	/// <summary>
	/// FetchDataAsync returns raw bytes and DecodeData takes a byte array, so a caller can fetch
	/// first and then decode the fetched bytes; each step reports failure through its Result error
	/// rather than by throwing.
	/// </summary>
	Task<Result<byte[], ErrorInfo>> FetchDataAsync(TGetDataArg argument, CancellationToken cancellationToken);
	Result<AssetWrapper<TData>, ErrorInfo> DecodeData(byte[] data);
}


public interface IRoomQuery
{
	/// <summary>
	/// With [Optional], a caller can leave out the token, and the C# compiler then passes
	/// default(CancellationToken), which never cancels.
	/// </summary>
	Task<IReadOnlyList<HistoryMessage>> GetRoomsAsync(NetworkID roomId, SubroomID subRoomId, [Optional] CancellationToken cancellationToken);
	Task<IReadOnlyList<AccountSummary>> GetAccountsAsync(IReadOnlyList<int> accountIds, [Optional] CancellationToken cancellationToken);
}


public interface IMatchmakingSession
{
	event Action Connected;
	event Action<int> PlayerCountChanged;

	RoomInstance CurrentRoom { get; }
	CacheKey LocalPlayer { get; }
	CacheHandle ConnectionState { get; }
	bool IsHost { get; }
	bool IsConnecting { get; }
	int PlayerCount { get; }

	void Disconnect();

	Task<RecNet.Matchmaking.MatchmakingServerInfo> JoinRoomAsync(NetworkID roomId, [Optional] CancellationToken cancellationToken);
	Task<RecNet.Matchmaking.MatchmakingResult2> GetStatusAsync();
	Task LeaveAsync();
	ValueTuple<RoomInstance, ConnectionInfo> GetRoomAndState();
	PresenceInfo BuildRequest();
	void KickPlayer(NetworkID playerId);
}


public struct PlayerIdSet
{
	/// <summary>
	/// Ids is a reference field, so a default PlayerIdSet holds null, and copies of the struct
	/// share the same HashSet.
	/// </summary>
	public HashSet<int> Ids;
}


public interface IIdObserver
{
	Boolean TryGetIds(out IEnumerable<int> ids);
	void Register(AssetRegistry registry);
	void Unregister(AssetRegistry registry);
}


internal interface ISubscriptionChannel : IMessageSink, IDisposable
{
	void Subscribe(RoomSaveResult result);
	void Unsubscribe(RoomSaveResult result);
	Task<BuilderOptions> ReadResultAsync(CancellationToken cancellationToken);
}


public interface IResourceHandle : IDisposable
{
	ConnectionInfo Resource { get; }
}


internal interface IQueryExecutor : IMessageSink, IDisposable
{
	OperationResult ExecuteWithResult(OperationRequest request, BuilderOptions options);
	OperationResult ExecuteQuery(OperationRequest request);
	OperationResult ExecuteCommand(OperationRequest request);
}


public interface IResultFormatter
{
	string Format(OperationResult result);
}


internal interface IRequestSender : IMessageSink, IDisposable
{
	Task<AssetResolver> SendRequestAsync(TimerHost<string>.StackTimer timer, RoomInstance room, CancellationToken cancellationToken);
}


public interface IServiceLifecycle
{
	Task StartAsync(CancellationToken cancellationToken);
	Task StopAsync(CancellationToken cancellationToken);
}


/// <summary>
/// The in modifier makes T contravariant, so a selector written for Exception can be used where one
/// for a derived exception type is expected.
/// </summary>
public delegate int ErrorCodeSelector<in T>(T exception) where T : Exception;


internal interface ITaskRegistry : IMessageSink, IDisposable
{
	ReadAwaitable GetEntry(Guid id);
	bool Contains(Guid id);
	bool TryAttachTask(Guid id, Task task);
	bool TrySetResult(Guid id, OperationResult result);
	bool Remove(Guid id);
	/// <summary>
	/// The result comes paired with a task, so a caller gets both the outcome and a task it can
	/// await or inspect separately.
	/// </summary>
	Task<ValueTuple<OperationResult, Task>> GetResultAsync(Guid id);
}


public interface IHandlerRegistry
{
	void AddHandler(RoomQuery query);
	void RemoveHandler(RoomQuery query);
	void AddFirstHandler(RoomQuery query);
	void AddLastHandler(RoomQuery query);
}


public enum SaveTrigger : int
{
	InitialRoomLoad = 0,
	AutoSave = 1,
	SaveToDisk = 2,
	SaveToRecNet = 3,
	RestoreAutoSave = 4,
	Reload = 5
}


public delegate Task AsyncRequestHandler(RoomData roomData, CancellationToken cancellationToken);


internal interface IRecordRepository
{
	/// <summary>
	/// Reports which FileLayoutKind the repository's records use.
	/// </summary>
	FileLayoutKind Layout { get; }

	bool TryGetRecord(NetworkID roomId, SubroomID subRoomId, AutosaveKind kind, out ISnapshot snapshot);
	IEnumerable<ISnapshot> GetAllRecords(AutosaveKind kind);
	ISnapshot GetRecord(NetworkID roomId, SubroomID subRoomId, SearchResult searchResult, AutosaveKind kind);
}


public delegate string ExceptionMessageSelector<in T>(T exception) where T : Exception;


internal interface IOperationBinder : IMessageSink, IDisposable
{
	ReadAwaitable Lookup(RoomSaveResult result);
	void Bind(Guid id, Task task);
}


/// <summary>The types of room file that can be loaded.</summary>
public enum SaveSource : int
{
	Current = 0,
	RecNetSave = 1,
	DiskAutosave = 2
}


internal interface IHandlerSubscriber : IMessageSink, IDisposable
{
	bool IsSubscribed { get; }
	bool Subscribe(AsyncRequestHandler handler);
}


public delegate void StateChangedHandler(BackoffPolicy policy);


public enum ReloadMode : int
{
	Load = 0,
	SaveAndReload = 1,
	Reload = 2
}


/// <summary>
/// The members have no explicit values, so they take 0, 1 and 2, and a default ConfirmChoice is
/// Yes.
/// </summary>
public enum ConfirmChoice : byte
{
	Yes,
	No,
	NoAndDelete
}


public interface ICommandExecutor : IEventListener, IDisposable
{
	OperationResult Execute(OperationRequest request);
}


public delegate OperationResult ResultFactory(OperationRequest request, BuilderOptions options);


/// <summary>
/// IMessageSink already extends IDisposable, so the interfaces that list both only repeat the same
/// Dispose member.
/// </summary>
internal interface IMessageSink : IDisposable
{
	void Dispatch(IRecordSource source);
}
