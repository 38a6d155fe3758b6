/*
 * Tests the room storage and query services: AutosaveService's route that keeps snapshots by room,
 * subroom and kind, TreeWalker writing records under a folder and reading them back, an error
 * classifier set up through WrapAs chains, and RoomQueryService answering for rooms and accounts.
 * The folder test uses a unique directory under the temp path and deletes it in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Google.Protobuf;
using Xunit;

public class RoomLoadingTests
{
	/// <summary>
	/// Returns a path under the temp folder made unique by a GUID in N format; the directory is not
	/// created here.
	/// </summary>
	private static string NewFolder()
	{
		return Path.Combine(Path.GetTempPath(), "rooms-" + Guid.NewGuid().ToString("N"));
	}

	[Fact]
	public void TheRoomServiceStoresARecordAndFindsItByRoomSubroomAndKind()
	{
		using var service = new AutosaveService();
		ISnapshot received = null;
		service.Route.Received += snapshot => received = snapshot;
		var saved = new SearchResult(ByteString.CopyFromUtf8("room 5"));

		// TrySend stores the result under room 5, subroom 1 and Manual, and raises Received with
		// the stored snapshot.
		Assert.True(service.Route.TrySend(5, 1, saved, AutosaveKind.Manual));

		Assert.True(service.Route.TryReceiveKeyed(5, 1, AutosaveKind.Manual, out ISnapshot snapshot));
		Assert.Same(received, snapshot);
		Assert.True(snapshot.TryResolveRef(5, 1, out SearchResult found));
		Assert.Equal(saved.Data, found.Data);
		// A lookup fails if any part differs, as with the Auto kind or subroom 2; after
		// Acknowledge, room 5 subroom 1 is no longer received.
		Assert.False(service.Route.TryReceiveKeyed(5, 1, AutosaveKind.Auto, out _));
		Assert.False(service.Route.TryReceive(5, 2, out _));
		service.Route.Acknowledge(5, 1);
		Assert.False(service.Route.TryReceive(5, 1, out _));
	}

	[Fact]
	public void ARecordKeptInAFolderIsFoundAgainAndAnUnknownLayoutFailsValidation()
	{
		string folder = NewFolder();
		try
		{
			// GetRecord here writes the record, and a new TreeWalker on the same folder finds it,
			// so records are read back from disk.
			new TreeWalker(folder).GetRecord(7, 2, new SearchResult(ByteString.CopyFromUtf8("saved")), AutosaveKind.Auto);

			var reopened = new TreeWalker(folder);
			Assert.True(reopened.TryGetRecord(7, 2, AutosaveKind.Auto, out ISnapshot snapshot));
			Assert.Equal(FileLayoutKind.BETTER_FILE_LAYOUT, snapshot.Meta);
			snapshot.Validate();
			Assert.True(snapshot.TryResolveRef(7, 2, out SearchResult found));
			Assert.Equal("saved", found.Data.ToStringUtf8());
			Assert.Single(reopened.GetAllRecords(AutosaveKind.Auto));
			Assert.Empty(reopened.GetAllRecords(AutosaveKind.Manual));

			// The record lives at folder/room/subroom/kind.rec; after overwriting it with two
			// bytes, TryGetRecord still succeeds and only Validate throws InvalidDataException.
			File.WriteAllBytes(Path.Combine(folder, "7", "2", "Auto.rec"), new byte[] { 1, 0 });
			Assert.True(new TreeWalker(folder).TryGetRecord(7, 2, AutosaveKind.Auto, out ISnapshot stale));
			Assert.Throws<InvalidDataException>(() => stale.Validate());
		}
		finally
		{
			Directory.Delete(folder, true);
		}
	}

	[Fact]
	public void AnExceptionIsClassifiedWithItsConfiguredCode()
	{
		IErrorClassifier classifier = new AutosaveService().Sink;
		classifier.WrapAs<InvalidOperationException>().WithRetryCount(42).WithMessage("busy").Flush();
		classifier.WrapAs<ArgumentException>().WithRange(400, 499).WithFilter(400, e => e.ParamName == "room" ? 404 : 600).Flush();

		// ObjectDisposedException derives from InvalidOperationException, so it gets code 42 from
		// that rule.
		Assert.Equal(42, classifier.Classify(new ObjectDisposedException("x")).Code);
		Assert.Equal("busy", classifier.GetMessage(new InvalidOperationException("x")));
		// The filter maps ParamName room to 404; any other name gets 600 from the filter, outside
		// 400 to 499, and classifies as 400.
		Assert.Equal(404, classifier.Classify(new ArgumentException("x", "room")).Code);
		Assert.Equal(400, classifier.Classify(new ArgumentException("x", "other")).Code);
		// An exception with no rule gets code 0 and keeps its own message.
		ErrorResult unknown = classifier.Classify(new TimeoutException("late"));
		Assert.Equal(0, unknown.Code);
		Assert.Equal("late", unknown.Message);

		var errors = new List<ErrorDetails>(classifier.GetErrors(new AggregateException(new InvalidOperationException(), new TimeoutException())));
		// Three entries for two inner exceptions: code 0 first, then 42 for
		// InvalidOperationException and 0 for TimeoutException, whose Kind is its type name.
		Assert.Equal(new[] { 0, 42, 0 }, errors.ConvertAll(e => e.Code));
		Assert.Equal("TimeoutException", errors[2].Kind);
	}

	[Fact]
	public async Task RoomQueriesAnswerFromTheMessagesAndAccountsKept()
	{
		var queries = new RoomQueryService();
		var first = new HistoryMessage();
		queries.Add(1, 0, new HistoryMessage());
		queries.Add(1, 1, first);
		queries.Add(new AccountSummary { AccountId = 3 });
		queries.Add(new AccountSummary { AccountId = 2 });
		IRoomQuery query = queries;

		// Only the message added under 1 and 1 comes back, and a room with no messages gives an
		// empty result.
		Assert.Equal(new[] { first }, await query.GetRoomsAsync(1, 1));
		Assert.Empty(await query.GetRoomsAsync(2, 1));
		IReadOnlyList<AccountSummary> accounts = await query.GetAccountsAsync(new[] { 3, 9, 2 });
		// Accounts come back in the requested order, 3 then 2, and the unknown id 9 is left out.
		Assert.Equal(new[] { 3, 2 }, new[] { accounts[0].AccountId, accounts[1].AccountId });
		Assert.Equal(2, accounts.Count);
	}
}
