/*
 * Checks widgets built in code. A Foldout toggles its content on button clicks, and an EmojiPicker
 * filters by category and search and keeps recent picks in PlayerPrefs. A RecNetRawImage loads a
 * URL that was set while it was disabled, from a local folder, and a ContinuousNotchedSlider
 * places notches and labels along its track. Each widget is added to an inactive object, filled by
 * JsonUtility with instance-ID references, then activated so it wakes fully set up.
 */
using System;
using System.IO;
using System.Linq;
using LANTARO;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static TestSupport;

public class WidgetsTests
{
	/// <summary>
	/// Clicks go straight to the button with a PointerEventData that has no event system.
	/// </summary>
	private static void Click(Button button) => button.OnPointerClick(new PointerEventData(null));

	[Fact]
	public void AFoldoutOpensAndClosesItsContentOnClicks()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var go = new GameObject("foldout");
		go.SetActive(false);
		var foldout = go.AddComponent<Foldout>();
		var content = new GameObject("content");
		var button = new GameObject("header").AddComponent<Button>();
		JsonUtility.FromJsonOverwrite("{\"button\": " + Ref(button) + ", \"content\": " + Ref(content) + "}", foldout);
		go.SetActive(true);
		bool? heard = null;
		foldout.OnExpandedChanged += expanded => heard = expanded;
		// The content starts hidden once the foldout wakes; each click flips it and raises
		// OnExpandedChanged with the new state.
		Assert.False(content.activeSelf);

		Click(button);
		Assert.True(foldout.IsOpen);
		Assert.True(content.activeSelf);
		Assert.True(heard);

		Click(button);
		Assert.False(content.activeSelf);
		Assert.False(heard);
	}

	/// <summary>A picker over a grid of emoji buttons, awake.</summary>
	private static (EmojiPicker Picker, TMP_InputField Search, Transform Cells) MakePicker()
	{
		var gridObject = new GameObject("grid");
		// The grid object is filled while inactive, activated, then ticked once before the picker
		// is built over it.
		gridObject.SetActive(false);
		var grid = gridObject.AddComponent<RecyclingGridScrollRect>();
		var viewport = gridObject.AddComponent<RectTransform>();
		viewport.sizeDelta = new Vector2(300f, 300f);
		var cells = new GameObject("cells");
		cells.transform.SetParent(gridObject.transform);
		JsonUtility.FromJsonOverwrite("{\"_Params\": {\"Content\": " + Ref(cells.AddComponent<RectTransform>()) + ", \"Viewport\": " + Ref(viewport) + "}}", grid);
		gridObject.SetActive(true);
		EngineHost.Tick();

		var buttonPrefab = new GameObject("emoji");
		var label = buttonPrefab.AddComponent<TextMeshProUGUI>();
		var button = buttonPrefab.AddComponent<Button>();
		var emojiButton = buttonPrefab.AddComponent<EmojiPickerButton>();
		JsonUtility.FromJsonOverwrite("{\"buttonLabelTextField\": " + Ref(label) + ", \"button\": " + Ref(button) + "}", emojiButton);

		var go = new GameObject("picker");
		go.SetActive(false);
		var picker = go.AddComponent<EmojiPicker>();
		var search = new GameObject("search").AddComponent<TMP_InputField>();
		JsonUtility.FromJsonOverwrite("{\"searchInput\": " + Ref(search) + ", \"searchScoreCutoffRatio\": 0.5, \"emojiGrid\": " + Ref(grid)
			+ ", \"emojiButtonPrefab\": " + Ref(buttonPrefab) + "}", picker);
		go.SetActive(true);
		return (picker, search, cells.transform);
	}

	[Fact]
	public void TheEmojiPickerFindsAnEmojiBySearchAndRemembersItAsRecent()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		// The stored key that recent picks are expected to persist under is cleared first, so
		// earlier runs leave no recents.
		PlayerPrefs.DeleteKey("RecentlyUsedEmojis");
		// The picker wakes on the shipped EmojiConfig and lists a category's emoji.
		var (picker, search, cells) = MakePicker();
		picker.SelectCategory("People");
		Assert.Equal(new[] { "thumbs up", "waving hand" }, picker.ShownGlyphs.Select(glyph => glyph.Name));
		string picked = null;
		picker.Show(new AnchoredPopup { OnSelected = emoji => picked = emoji });

		// Setting the text is expected to refilter at once, leaving only grinning face.
		search.text = "grin";
		Assert.Equal(new[] { "grinning face" }, picker.ShownGlyphs.Select(glyph => glyph.Name));
		// Single throws unless exactly one cell is active after the search.
		EmojiPickerButton shown = cells.Cast<Transform>().Select(cell => cell.GetComponent<EmojiPickerButton>())
			.Single(button => button.gameObject.activeSelf);
		Click(shown.GetComponent<Button>());
		Assert.Equal("\U0001F600", picked);

		// A freshly built second picker reads the pick back as recent and shows it without any
		// search.
		var (another, _, _) = MakePicker();
		Assert.Equal(new[] { "grinning face" }, another.RecentEmojiKeys);
		Assert.Equal(new[] { "grinning face" }, another.ShownGlyphs.Select(glyph => glyph.Name));
	}

	[Fact]
	public void AnImageLoadsAUrlSetWhileItWasDisabledWhenEnabledAgain()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		string folder = Path.Combine(Path.GetTempPath(), "recnet-images-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		// A PNG's signature and IHDR header: 64 by 32 pixels.
		File.WriteAllBytes(Path.Combine(folder, "pic.png"), new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 64, 0, 0, 0, 32 });
		string root = TextureSource.Shared.Root;
		// The shared source's Root is global state, so it is pointed at the temporary folder here,
		// then put back and the folder deleted in finally.
		TextureSource.Shared.Root = folder;
		try
		{
			var image = new GameObject("image").AddComponent<RecNetRawImage>();
			JsonUtility.FromJsonOverwrite("{\"size\": 512}", image);

			image.enabled = false;
			// The URL ends in the name of the file written above; while the image is disabled the
			// URL is only stored, so the texture stays null.
			image.ImageUrl = "https://img.example/pic.png";
			Assert.Null(image.texture);
			// Enabling the image loads it, giving a texture 64 wide, as in the header, with no
			// reload left pending.
			image.enabled = true;
			Assert.Equal(64, Assert.IsType<Texture2D>(image.texture).width);
			Assert.False(image.IsPendingReload);
		}
		finally
		{
			TextureSource.Shared.Root = root;
			Directory.Delete(folder, true);
		}
	}

	[Fact]
	public void ANotchedSliderPutsItsNotchesInsideItsTrack()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var go = new GameObject("slider");
		go.SetActive(false);
		var slider = go.AddComponent<ContinuousNotchedSlider>();
		var track = new GameObject("track");
		track.AddComponent<RectTransform>().sizeDelta = new Vector2(300f, 10f);
		var labels = new GameObject("labels");
		var labelPrefab = new GameObject("label");
		labelPrefab.AddComponent<TextMeshProUGUI>();
		JsonUtility.FromJsonOverwrite("{\"notchPrefab\": " + Ref(new GameObject("notch")) + ", \"notchContainer\": " + Ref(track)
			+ ", \"labelPrefab\": " + Ref(labelPrefab) + ", \"labelContainer\": " + Ref(labels) + "}", slider);
		go.SetActive(true);

		double[] notches = track.transform.Cast<Transform>().Select(notch => Math.Round(notch.localPosition.x, 3)).ToArray();
		// On the 300-wide track the four expected notches span -150 to 150 in three gaps of 100,
		// rounded to three places so float noise cannot fail the match.
		Assert.Equal(new[] { -150.0, -50.0, 50.0, 150.0 }, notches);
		Assert.Equal(new[] { "4.00", "5.00", "6.00", "7.00" }, labels.transform.Cast<Transform>().Select(label => label.GetComponent<TMP_Text>().text));
		slider.value = 2.4f;
		// Setting 2.4 is expected to snap to 2.
		Assert.Equal(2f, slider.value);
	}
}
