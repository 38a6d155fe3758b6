using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Answers room queries from what it keeps on this machine: the history messages of each room and
/// subroom, and the accounts it was given.
/// </summary>
internal partial class RoomQueryService
{
	private readonly Dictionary<(long, long), List<HistoryMessage>> rooms = new Dictionary<(long, long), List<HistoryMessage>>();

	private readonly Dictionary<int, AccountSummary> accounts = new Dictionary<int, AccountSummary>();

	public void Add(long roomId, long subRoomId, HistoryMessage message)
	{
		lock (rooms)
		{
			if (!rooms.TryGetValue((roomId, subRoomId), out List<HistoryMessage> messages))
			{
				rooms[(roomId, subRoomId)] = messages = new List<HistoryMessage>();
			}
			messages.Add(message);
		}
	}

	public void Add(AccountSummary account)
	{
		lock (accounts)
		{
			accounts[account.AccountId] = account;
		}
	}

	/// <summary>
	/// The messages of the room and subroom, oldest first.
	/// </summary>
	public Task<IReadOnlyList<HistoryMessage>> GetRoomsAsync(long roomId, long subRoomId, [Optional] CancellationToken cancellationToken)
	{
		cancellationToken.ThrowIfCancellationRequested();
		lock (rooms)
		{
			IReadOnlyList<HistoryMessage> found = rooms.TryGetValue((roomId, subRoomId), out List<HistoryMessage> messages) ? messages.ToArray() : new HistoryMessage[0];
			return Task.FromResult(found);
		}
	}

	/// <summary>
	/// The accounts of the ids given, in their order; unknown ids are left out.
	/// </summary>
	public Task<IReadOnlyList<AccountSummary>> GetAccountsAsync(IReadOnlyList<int> accountIds, [Optional] CancellationToken cancellationToken)
	{
		cancellationToken.ThrowIfCancellationRequested();
		var found = new List<AccountSummary>();
		lock (accounts)
		{
			foreach (int id in accountIds)
			{
				if (accounts.TryGetValue(id, out AccountSummary account))
				{
					found.Add(account);
				}
			}
		}
		return Task.FromResult<IReadOnlyList<AccountSummary>>(found);
	}
}
