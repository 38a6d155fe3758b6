/*
 * Tests CloudDataStore on a temporary JSON file. It checks change states per key and location, a
 * registered string comparer, values surviving Flush and a reopen, batched writes that stay
 * invisible until the batch ends, and deletion. It also tests DataChannel reading and writing one
 * location and raising Updated.
 */
using System;
using System.IO;
using Xunit;

public class StorageTests
{
	[Fact]
	public void ASetReportsNewThenUnchangedAndTheValueSurvivesAFlushAndANewStore()
	{
		// A unique file per run, deleted in finally even if an assert fails.
		string path = Path.Combine(Path.GetTempPath(), "store-" + Guid.NewGuid().ToString("N") + ".json");
		try
		{
			using (var store = new CloudDataStore(path))
			{
				Assert.Equal(ChangeState.New, store.SetInt("a", 1));
				Assert.Equal(ChangeState.Unchanged, store.SetInt("a", 1));
				Assert.Equal(ChangeState.Changed, store.SetInt("a", 2));
				// DISK keeps its own keys, so "a" is New there although it already exists in the
				// default location.
				Assert.Equal(ChangeState.New, store.SetInt("a", 5, StorageLocation.DISK));
				// With the case-insensitive comparer, "ADA" counts as Unchanged and the stored
				// value stays "Ada".
				store.RegisterFactory<string>(null, StringComparer.OrdinalIgnoreCase);
				store.SetString("name", "Ada");
				Assert.Equal(ChangeState.Unchanged, store.SetString("name", "ADA"));
				store.Flush();
			}
			var reopened = new CloudDataStore(path);
			Assert.Equal(2, reopened.GetInt("a"));
			Assert.Equal(5, reopened.GetInt("a", 0, StorageLocation.DISK));
			Assert.Equal("Ada", reopened.ReadString("name"));

			// During the batch, a second store on the same file does not see "b". It appears only
			// after the batch is disposed.
			using (reopened.BeginBatch())
			{
				reopened.SetInt("b", 3);
				Assert.Equal(0, new CloudDataStore(path).GetInt("b"));
			}
			Assert.Equal(3, new CloudDataStore(path).GetInt("b"));
			// Removes both the file and the in-memory entries.
			reopened.DeleteAsync(0).Wait();
			Assert.False(File.Exists(path));
			Assert.False(reopened.HasEntries());
		}
		finally
		{
			File.Delete(path);
		}
	}

	[Fact]
	public void ADataChannelReadsAndWritesItsOwnLocationOfTheStore()
	{
		string path = Path.Combine(Path.GetTempPath(), "store-" + Guid.NewGuid().ToString("N") + ".json");
		try
		{
			var store = new CloudDataStore(path);
			// Scoped to DISK, so "level" is absent from the default location.
			IStorageEvents channel = new DataChannel(store, StorageLocation.DISK);
			int updates = 0;
			channel.Updated += () => updates++;

			channel.SetInt("level", 4);
			Assert.Equal(4, store.GetInt("level", 0, StorageLocation.DISK));
			Assert.False(store.ContainsKey("level"));
			// The factory runs only when the key is missing, so the second call keeps "made".
			Assert.Equal("made", channel.GetOrAdd<string>("tag", null, () => "made"));
			Assert.Equal("made", channel.GetOrAdd<string>("tag", null, () => "other"));
			channel.SendAsync(1, default).Wait();
			Assert.Equal(4, new DataChannel(new CloudDataStore(path), StorageLocation.DISK).GetInt("level"));
			// Updated is expected to fire twice over these calls.
			Assert.Equal(2, updates);
		}
		finally
		{
			File.Delete(path);
		}
	}
}
