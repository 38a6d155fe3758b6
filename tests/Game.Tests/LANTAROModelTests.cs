/*
 * Tests the LANTARO data models on the test engine host. A filterable list loads items
 * asynchronously, then searches, filters and pages them on each tick. A screen shows a message
 * overlay while work is pending and a toast on failure. Tabs notify listeners and reset on
 * re-enable, a one-button dialog binds to its args, and a list controller shows or hides views by
 * whether the list is empty. The nested types give the base classes their ids, keywords, items and
 * filter.
 */
using System.Collections.Generic;
using LANTARO.Data;
using LANTARO.Dialogs;
using UnityEngine;
using Xunit;

public class LANTAROModelTests
{
	public class ColorList : FilterableListModel<string, KeyValuePair<string, string>, string>
	{
		/// <summary>
		/// The id is the key, "a" or "b", which ContainsId checks against.
		/// </summary>
		protected override string GetItemId(KeyValuePair<string, string> item) => item.Key;

		/// <summary>
		/// Search matches the colour name, so "re" finds red only.
		/// </summary>
		protected override string[] GetKeywords(KeyValuePair<string, string> item) => new[] { item.Value };

		protected override AssetLoadHandle<IReadOnlyList<KeyValuePair<string, string>>> LoadItemsAsync()
		{
			var handle = new AssetLoadHandle<IReadOnlyList<KeyValuePair<string, string>>>();
			// The handle is resolved before it is returned, so the items are there on the first
			// tick.
			handle.Resolve(new[] { new KeyValuePair<string, string>("a", "red"), new KeyValuePair<string, string>("b", "blue") });
			return handle;
		}

		/// <summary>The filter is the first letter of the colour.</summary>
		public void FilterByFirstLetter() => SetFilterMatcher((letter, item) => letter == null || item.Value.StartsWith(letter));
	}

	public class SavingScreen : LANTAROModel
	{
		protected override BrowserSnapshot CreateDescriptor() => BrowserSnapshot.Empty;

		public void Save(BrowserSnapshot work) => ShowMessage(work, "Saving");
	}

	public enum Page
	{
		Home,
		Store
	}

	public class PageTabs : TabsModel<Page>
	{
	}

	[Fact]
	public void ListLoadsSearchesFiltersAndPages()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var list = new GameObject("List").AddComponent<ColorList>();
		list.FilterByFirstLetter();
		// Loading and refiltering happen on a tick, not at the call.
		EngineHost.Tick();
		Assert.Equal(2, list.ItemCount);

		list.Search("re");
		// A search marks the list busy until the next tick applies it.
		Assert.True(list.IsBusy);
		EngineHost.Tick();
		Assert.Equal(1, list.ItemCount);
		Assert.True(list.ContainsId("a"));

		list.Search("");
		// With the search cleared, filtering by the letter "b" keeps only blue.
		list.SetFilter("b");
		EngineHost.Tick();
		Assert.Equal(1, list.ItemCount);
		Assert.True(list.ContainsId("b"));

		list.SetFilter(null);
		// With one item per page only one item shows. LoadMore brings the second, after which none
		// are left.
		list.PageSize = 1;
		EngineHost.Tick();
		Assert.Equal(1, list.ItemCount);
		Assert.True(list.CanLoadMore);
		list.LoadMore();
		Assert.Equal(2, list.ItemCount);
		Assert.False(list.CanLoadMore);
	}

	[Fact]
	public void MessageShowsAsAnOverlayUntilItsWorkSettles()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var screen = new GameObject("Screen").AddComponent<SavingScreen>();
		var work = new BrowserSnapshot();

		screen.Save(work);
		Assert.True(screen.IsDisplayingOverlay());
		// The overlay's first dialog slot holds the label with the message text.
		Assert.Equal("Saving", screen.DialogList.Slots[0].GetData<IRefreshableLabel>().Text);
		work.Resolve();
		Assert.False(screen.IsDisplayingOverlay());

		// A failure leaves its error as a toast, which can be dismissed.
		var failing = new BrowserSnapshot();
		screen.Save(failing);
		failing.Reject("offline");
		Assert.Equal("offline", screen.ToastList.Slots[0].GetData<string>());
		Assert.True(screen.DismissNextOverlay());
		// Once the one toast is dismissed, no overlay remains.
		Assert.False(screen.IsDisplayingOverlay());
	}

	[Fact]
	public void TabsGoToAPageAndNotify()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var tabs = new GameObject("Tabs").AddComponent<PageTabs>();
		int changes = 0;
		// Counts change notifications from the tabs' model source.
		tabs.ModelSource.AddValueListener(_ => changes++);

		tabs.GoToPage(Page.Store);
		Assert.Equal(Page.Store, tabs.CurrentPage);
		Assert.Equal(1, changes);
		// Disabling and re-enabling the object sends the tabs back to the first page, Home.
		tabs.gameObject.SetActive(false);
		tabs.gameObject.SetActive(true);
		Assert.Equal(Page.Home, tabs.CurrentPage);
	}

	[Fact]
	public void OneButtonDialogShowsItsArgsAndConfirms()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var dialog = new GameObject("Dialog").AddComponent<OneButtonMessageDialogModel<MessageDialogArgs>>();
		bool confirmed = false;
		dialog.Args = new MessageDialogArgs { Title = "Quit?", ButtonText = "OK", OnConfirm = () => confirmed = true };

		Assert.Equal("Quit?", dialog.Title);
		// ButtonText shows as the dialog's Subtitle.
		Assert.Equal("OK", dialog.Subtitle);
		dialog.OnConfirm();
		Assert.True(confirmed);
	}

	[Fact]
	public void ListControllerHidesItsViewsByTheListsCount()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var list = new GameObject("List").AddComponent<ColorList>();
		var items = new GameObject("Items").AddComponent<Hideable>();
		var noItems = new GameObject("NoItems").AddComponent<Hideable>();
		var controller = new GameObject("Controller").AddComponent<ListModelController>();
		// Builds one managed-reference entry for a nested implementation class of
		// ListModelController, in the JSON form the engine uses for serialized references.
		string Piece(int rid, string name, string data) => "{\"rid\": " + rid + ", \"type\": {\"class\": \"ListModelController/" + name
			+ "\", \"ns\": \"LANTARO.Data\", \"asm\": \"Game\"}, \"data\": " + data + "}";
		// Registers two pieces: one drives Items for an empty list, the other drives NoItems for a
		// non-empty one.
		JsonUtility.FromJsonOverwrite("{\"implementations\": [{\"rid\": 1}, {\"rid\": 2}], \"references\": {\"version\": 2, \"RefIds\": ["
			+ Piece(1, "HideIfEmptyImpl", "{\"hideable\": {\"instanceID\": " + items.GetInstanceID() + "}, \"canHideBeforeRefresh\": true}") + ", "
			+ Piece(2, "HideIfNotEmptyImpl", "{\"hideable\": {\"instanceID\": " + noItems.GetInstanceID() + "}}") + "]}}", controller);

		controller.Model = list;
		EngineHost.Tick();
		Assert.True(items.gameObject.activeSelf);
		Assert.False(noItems.gameObject.activeSelf);

		// No colour contains "zz", so the list empties and the two views swap.
		list.Search("zz");
		EngineHost.Tick();
		Assert.False(items.gameObject.activeSelf);
		Assert.True(noItems.gameObject.activeSelf);
	}
}
