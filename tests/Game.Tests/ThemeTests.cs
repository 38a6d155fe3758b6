/*
 * Checks LANTARO.Theme components against palettes and audio palettes built from JSON. Colours,
 * depth, grid sizing and slider colours come from a Palette reached through a PaletteTheme root.
 * Press, toggle and loading sounds play through the shared Service.Audio. Assets are
 * ScriptableObject instances filled by JsonUtility; components are added to inactive objects,
 * filled the same way, then activated, with object references passed as instance IDs through
 * TestSupport.Ref. EngineHost.Tick advances frames for effects that land later, such as palette
 * changes, animations and delayed sounds.
 */
using System;
using BelriTro.Audio;
using LANTARO;
using LANTARO.Theme;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static TestSupport;

public class ThemeTests : IDisposable
{
	/// <summary>
	/// Colour literals in the form JsonUtility reads for a Color field; the palettes below are
	/// built from them.
	/// </summary>
	private const string Red = "{\"r\": 1, \"g\": 0, \"b\": 0, \"a\": 1}";

	private const string Green = "{\"r\": 0, \"g\": 1, \"b\": 0, \"a\": 1}";

	private const string Blue = "{\"r\": 0, \"g\": 0, \"b\": 1, \"a\": 1}";

	/// <summary>
	/// The button audio palette the shared service held before the test, put back by Dispose
	/// because the tests replace it.
	/// </summary>
	private readonly AudioPaletteKind servicePalette;

	public ThemeTests()
	{
		// xUnit builds a new instance for each test and disposes it afterwards, so the boot and
		// the saved palette are per test.
		EngineHost.Boot(typeof(Program).Assembly);
		servicePalette = Service.Audio.ButtonAudioPalette;
	}

	public void Dispose()
	{
		Service.Audio.ButtonAudioPalette = servicePalette;
	}

	private static T Asset<T>(string json) where T : ScriptableObject
	{
		T asset = ScriptableObject.CreateInstance<T>();
		// FromJsonOverwrite sets only the fields the JSON names, leaving the rest at the values
		// CreateInstance gave.
		JsonUtility.FromJsonOverwrite(json, asset);
		return asset;
	}

	/// <summary>An inactive object under the parent given; its components are set before it wakes.</summary>
	private static GameObject Inactive(string name, GameObject parent = null)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		// A null parent leaves the object at the scene root.
		go.transform.SetParent(parent?.transform);
		return go;
	}

	private static T Add<T>(GameObject go, string json) where T : Component
	{
		T component = go.AddComponent<T>();
		JsonUtility.FromJsonOverwrite(json, component);
		return component;
	}

	private static GameObject Root(Palette palette, bool useDepth = false)
	{
		var root = new GameObject("Root");
		// The root turns on its palette override with the given palette, and turns on depth only
		// when asked.
		Add<PaletteTheme>(root, "{\"usePaletteOverride\": true, \"paletteOverride\": " + Ref(palette) + ", \"useDepth\": " + (useDepth ? "true" : "false") + "}");
		return root;
	}

	/// <summary>An audio palette whose sets of the names given hold a clip each, in that order.</summary>
	private static AudioPaletteKind AudioPalette(params string[] sets)
	{
		// Each named set becomes a JSON array holding one empty entry, which JsonUtility reads as
		// one clip object with no AudioClip yet.
		var palette = Asset<ButtonAudioPaletteAsset>("{" + string.Join(", ", Array.ConvertAll(sets, s => "\"" + s + "\": [{}]")) + "}");
		// Every clip in the three sets then gets a new AudioClip, so a played clip can be matched
		// by reference.
		foreach (BelriTroAudioClip[] clips in new[] { palette.RandomPressClips, palette.ActiveClips, palette.InactiveClips })
		{
			foreach (BelriTroAudioClip clip in clips)
			{
				clip.Clip = new AudioClip();
			}
		}
		return palette;
	}

	/// <summary>
	/// The clip currently on the audio service's source, which the sound assertions compare by
	/// reference.
	/// </summary>
	private static AudioClip Played => Service.Audio.Source.Source.clip;

	[Fact]
	public void PaletteRootGivesItsChildrenItsActivePaletteAndItsChanges()
	{
		Palette red = Asset<Palette>("{\"colors\": [" + Red + "]}");
		Palette green = Asset<Palette>("{\"colors\": [" + Green + "]}");
		GameObject root = Root(red);
		// Group is activated before the child's components are added; the child stays inactive
		// until its image and theme are set.
		GameObject child = Inactive("Child", Inactive("Group", root));
		child.transform.parent.gameObject.SetActive(true);
		var image = child.AddComponent<Image>();
		var theme = Add<GraphicTheme>(child, "{\"graphic\": " + Ref(image) + "}");
		child.SetActive(true);

		// One Tick is needed before the theme holds the root's red palette and has tinted the
		// image.
		EngineHost.Tick();
		Assert.Same(red, theme.GetPalette());
		Assert.Equal(1f, image.color.r);

		// Swapping the override on the root is picked up on the next Tick, with no call on the
		// child.
		JsonUtility.FromJsonOverwrite("{\"paletteOverride\": " + Ref(green) + "}", root.GetComponent<PaletteTheme>());
		EngineHost.Tick();
		Assert.Same(green, theme.GetPalette());
		// Colours are compared by their formatted text, which rounds each channel.
		Assert.Equal(new Color(0f, 1f, 0f, 1f).ToString(), image.color.ToString());
	}

	[Fact]
	public void PressingASelectablePlaysOneOfItsPressClips()
	{
		// There are two press clips, so the played one is checked against the set rather than
		// against a fixed entry.
		AudioPaletteKind audio = AudioPalette("randomPressClips", "randomPressClips");
		Service.Audio.ButtonAudioPalette = audio;
		GameObject go = Inactive("Slider");
		var slider = go.AddComponent<Slider>();
		var theme = Add<SliderTheme>(go, "{\"selectable\": " + Ref(slider) + "}");
		go.SetActive(true);

		theme.OnPointerDown(new PointerEventData(null));

		Assert.Contains(Played, Array.ConvertAll(audio.RandomPressClips, c => c.Clip));
		Assert.True(Service.Audio.Source.Source.isPlaying);
	}

	[Fact]
	public void PressedButtonTakesItsPaletteScalesTo95PercentAndBack()
	{
		// The button palette paints the surface blue as soon as the object wakes; the four Ticks
		// after each press and release are expected to finish the 0.05-second transition.
		Palette palette = Asset<Palette>("{\"buttonPalette\": {\"backgroundColor\": " + Blue + "}, \"transition\": {\"duration\": 0.05}}");
		AudioPaletteKind audio = AudioPalette("randomPressClips");
		Service.Audio.ButtonAudioPalette = audio;
		GameObject go = Inactive("Button", Root(palette));
		var surface = go.AddComponent<Image>();
		var button = go.AddComponent<Button>();
		var theme = Add<ButtonTheme>(go, "{\"selectable\": " + Ref(button) + ", \"surface\": " + Ref(surface) + ", \"isAnimationEnabled\": true}");
		go.SetActive(true);
		Assert.Equal(1f, surface.color.b);
		Assert.Equal(0f, surface.color.r);

		theme.OnPointerDown(new PointerEventData(null));
		Assert.Same(audio.RandomPressClips[0].Clip, Played);
		for (int i = 0; i < 4; i++)
		{
			EngineHost.Tick();
		}
		// Vector3 == compares within a small tolerance, so the scale need not match exactly.
		Assert.True(new Vector3(0.95f, 0.95f, 1f) == go.transform.localScale);

		theme.OnPointerUp(new PointerEventData(null));
		for (int i = 0; i < 4; i++)
		{
			EngineHost.Tick();
		}
		Assert.True(Vector3.one == go.transform.localScale);
	}

	[Fact]
	public void ToggleSwitchesPaletteAndPlaysItsStateSound()
	{
		Palette on = Asset<Palette>("{\"buttonPalette\": {\"backgroundColor\": " + Green + "}}");
		Palette off = Asset<Palette>("{\"buttonPalette\": {\"backgroundColor\": " + Red + "}}");
		AudioPaletteKind audio = AudioPalette("activeClips", "inactiveClips");
		Service.Audio.ButtonAudioPalette = audio;
		GameObject go = Inactive("Switch", Root(off));
		var surface = go.AddComponent<Image>();
		var button = go.AddComponent<Button>();
		var shownWhenOff = new GameObject("Off").AddComponent<Hideable>();
		var indicator = new GameObject("Indicator");
		var onMarker = new GameObject("On");
		onMarker.transform.position = new Vector3(5f, 0f, 0f);
		var theme = Add<SwitchTheme>(go, "{\"selectable\": " + Ref(button) + ", \"surface\": " + Ref(surface)
			+ ", \"toggleType\": 4, \"activePalette\": " + Ref(on) + ", \"inactivePalette\": " + Ref(off)
			+ ", \"hideWhenActive\": [" + Ref(shownWhenOff) + "], \"hideWhenNotActive\": []"
			+ ", \"indicator\": " + Ref(indicator) + ", \"indicatorOffPosition\": " + Ref(new GameObject("OffMarker")) + ", \"indicatorOnPosition\": " + Ref(onMarker) + "}");
		go.SetActive(true);

		// The first Toggle is expected to land on the inactive side: the off palette, a red
		// surface and the inactive clip.
		theme.Toggle();
		Assert.Same(off, theme.GetPalette());
		Assert.Equal(1f, surface.color.r);
		Assert.Same(audio.InactiveClips[0].Clip, Played);

		// The second Toggle moves the indicator to the on marker at once, while hiding the off
		// object waits for a Tick.
		theme.Toggle();
		Assert.Same(on, theme.GetPalette());
		Assert.Equal(1f, surface.color.g);
		Assert.Same(audio.ActiveClips[0].Clip, Played);
		Assert.True(new Vector3(5f, 0f, 0f) == indicator.transform.position);
		EngineHost.Tick();
		Assert.False(shownWhenOff.gameObject.activeSelf);
	}

	[Fact]
	public void GraphicsAreTintedWithTheirPaletteColour()
	{
		Palette palette = Asset<Palette>("{\"colors\": [" + Red + ", " + Green + ", " + Blue + "]}");
		GameObject go = Inactive("Graphics", Root(palette));
		var raw = go.AddComponent<RawImage>();
		var image = go.AddComponent<Image>();
		// The colour fields pick by index from the palette's colours: 2 gives blue for the raw
		// image, 1 gives green for the image.
		var rawTheme = Add<RawImageTheme>(go, "{\"image\": " + Ref(raw) + ", \"color\": 2}");
		var theme = Add<GraphicTheme>(go, "{\"graphic\": " + Ref(image) + ", \"color\": 1}");
		go.SetActive(true);

		rawTheme.Apply();
		Assert.Equal(1f, raw.color.b);
		Assert.Equal(0f, raw.color.r);

		// With the override off, OverrideColor is null and the image takes red, the palette's
		// first colour; turning it on gives the chosen index 1, green.
		theme.IsColorOverridden = false;
		theme.Apply();
		Assert.Null(theme.OverrideColor);
		Assert.Equal(1f, image.color.r);
		theme.IsColorOverridden = true;
		theme.Apply();
		Assert.Equal(new Color(0f, 1f, 0f, 1f).ToString(), image.color.ToString());
	}

	[Fact]
	public void DepthIsAppliedFromTheProfile()
	{
		Palette palette = Asset<Palette>("{\"depthProfile\": {\"minSide\": {\"items\": [{\"depth\": 3}, {\"depth\": 0}]}, "
			+ "\"maxSide\": {\"items\": [{\"depth\": 0}, {\"depth\": 5}]}, \"layers\": [{\"depth\": 0}, {\"depth\": 2}, {\"depth\": 6}]}}");
		GameObject go = Inactive("Depth", Root(palette));
		// Depth 1 is expected to give z -2 and Overlay z -6, the negated depths of the profile's
		// second and third layers.
		var depth = Add<DepthTheme>(go, "{\"depth\": 1}");
		var content = go.AddComponent<RectTransform>();
		content.offsetMin = new Vector2(1f, 1f);
		content.offsetMax = new Vector2(10f, 10f);
		var mask = Add<ApproximationMaskDepthTheme>(go, "{\"content\": " + Ref(content) + "}");
		go.SetActive(true);
		Assert.Equal(-2f, go.transform.localPosition.z);

		depth.DepthLevel = BelriTro.NoEngine.DataStructures.UiLayer.Overlay;
		Assert.Equal(-6f, go.transform.localPosition.z);

		// The mask moves content's x offsets inward by the side depths 3 and 5, from 1 to 4 and
		// from 10 to 5, and leaves y at 1 and 10.
		mask.Apply();
		Assert.Equal(new Vector2(4f, 1f), content.offsetMin);
		Assert.Equal(new Vector2(5f, 10f), content.offsetMax);
	}

	[Fact]
	public void RecyclingGridThemeSizesCellsFromOffsetPaddingAndBackground()
	{
		Palette palette = Asset<Palette>("{\"depth\": 10, \"spacing\": {\"x\": 8, \"y\": 8}}");
		GameObject root = Root(palette, useDepth: true);
		EngineHost.Tick();
		GameObject go = Inactive("Grid", root);
		var grid = go.AddComponent<RecyclingGrid>();
		Add<RecyclingGridTheme>(go, "{\"recyclingGrid\": " + Ref(grid) + ", \"backgroundSize\": {\"x\": 100, \"y\": 50}, \"padding\": 4, \"themeInterpolator\": 0.5}");
		go.SetActive(true);

		// With background 100 by 50, padding 4, interpolator 0.5, palette depth 10 and spacing 8,
		// the expected cells are 109 by 49 and the palette's spacing 8 comes out as 4.
		Assert.Equal(new Vector2(109f, 49f), grid.CellSize);
		Assert.Equal(new Vector2(4f, 4f), grid.Spacing);
	}

	[Fact]
	public void SliderTakesItsPaletteColours()
	{
		// The colours must come from the second sliderPalettes entry, since the first is empty;
		// sliderType 1 selects it.
		Palette palette = Asset<Palette>("{\"sliderPalettes\": [{}, {\"sliderColor\": " + Red + ", \"fillColor\": " + Green + ", \"handleColor\": " + Blue
			+ ", \"colorBlock\": {\"m_PressedColor\": " + Green + "}}]}");
		GameObject go = Inactive("Slider", Root(palette));
		var slider = go.AddComponent<Slider>();
		Image track = new GameObject("Track").AddComponent<Image>();
		Image fill = new GameObject("Fill").AddComponent<Image>();
		Image handle = new GameObject("Handle").AddComponent<Image>();
		var theme = Add<SliderTheme>(go, "{\"slider\": " + Ref(slider) + ", \"sliderType\": 1, \"sliderImage\": " + Ref(track)
			+ ", \"fillImage\": " + Ref(fill) + ", \"handleImage\": " + Ref(handle) + "}");
		go.SetActive(true);

		theme.Apply();

		Assert.Equal(1f, track.color.r);
		Assert.Equal(1f, fill.color.g);
		Assert.Equal(1f, handle.color.b);
		Assert.Equal(palette.GetSliderPalette(PopUpVariant.MirroUIPopUp).ColorBlock, slider.colors);
		// The colour block sets only its pressed colour, so the NotEqual check rules out both
		// sides being default.
		Assert.NotEqual(default(ColorBlock), slider.colors);
	}

	[Fact]
	public void ContentLoadingPaletteReturnsItsClipsAndRecyclingPaletteItsInterval()
	{
		var loading = Asset<ContentLoadingAudioPaletteAsset>("{\"loadingSFXAudioClipPoolConfig\": {\"audioClips\": [{}, {}]}, \"loadingSFXStartDelay\": 0.5}");
		var empty = Asset<ContentLoadingAudioPaletteAsset>("{\"loadingSFXAudioClipPoolConfig\": {\"audioClips\": []}}");

		// A pool of two empty entries still yields two clips, while an empty pool makes
		// TryGetAudioClips return false.
		Assert.True(loading.TryGetAudioClips(out BelriTroAudioClip[] clips));
		Assert.Equal(2, clips.Length);
		Assert.Equal(0.5f, loading.LoadingSFXStartDelay);
		Assert.False(empty.TryGetAudioClips(out _));
		Assert.Equal(0.05f, ScriptableObject.CreateInstance<RecyclingAudioPaletteAsset>().MinimumTimeIntervalForRecycleSFX);
	}

	[Fact]
	public void PaletteRootPlaysTheLoadingSoundWhileRequested()
	{
		// The loading palette is shared service state, so it is saved here and restored in finally
		// even when an assertion throws.
		ContentLoadingAudioPaletteAsset saved = Service.Audio.ContentLoadingAudioPalette;
		Service.Audio.ContentLoadingAudioPalette = Asset<ContentLoadingAudioPaletteAsset>("{\"loadingSFXAudioClipPoolConfig\": {\"audioClips\": [{}]}, "
			+ "\"loadingSFXStartDelay\": 0.1, \"loadingSFXStopDelay\": 0.1, \"maxLoadingSFXLength\": 10}");
		Service.Audio.ContentLoadingAudioPalette.TryGetAudioClips(out BelriTroAudioClip[] clips);
		clips[0].Clip = new AudioClip();
		try
		{
			var root = new GameObject("Root").AddComponent<PaletteTheme>();
			var request = new object();
			root.AddLoadingSFXRequest(request);
			// After one Tick the 0.1-second start delay has not passed and no sound component
			// exists yet; six more Ticks are expected to start the clip on the root's AudioSource.
			EngineHost.Tick();
			Assert.Null(root.GetComponent<SFXAudioSource>());
			for (int i = 0; i < 6; i++)
			{
				EngineHost.Tick();
			}
			AudioSource source = root.GetComponent<AudioSource>();
			Assert.True(source.isPlaying);
			Assert.Same(clips[0].Clip, source.clip);

			// Removing the only request lets the sound stop once the 0.1-second stop delay has
			// passed within the eight Ticks below.
			root.RemoveLoadingSFXRequest(request);
			for (int i = 0; i < 8; i++)
			{
				EngineHost.Tick();
			}
			Assert.False(source.isPlaying);
		}
		finally
		{
			Service.Audio.ContentLoadingAudioPalette = saved;
		}
	}
}
