/*
 * Keeps a two-state toggle's look, sound and dependent objects in step with its isActive flag.
 * Toggle flips or sets the flag and calls Apply. When toggleType is not the default style, Apply
 * switches the theme controller between ActivePalette and InactivePalette and plays state audio.
 * Otherwise it updates the cached theme to Active or Inactive, but only when PlaySfx is true.
 * Apply then shows or hides the two Hideable lists: directly when PlaySfx is false, or through a
 * coroutine on the UPDATE processor when it is true. Awake makes one first toggle while
 * skipPaletteApply is set, then clears the flag and calls RegisterDefault.
 */
using System.Collections.Generic;
using BelriTro.Audio;
using UnityEngine;

namespace LANTARO.Theme;

public partial class ToggleTheme : ButtonThemeBase
{
	[Header("Toggle State Options")]
	[SerializeField]
	private ComponentStyle toggleType;

	[SerializeField]
	[Tooltip("These objects will be hidden when the button is not active")]
	private List<Hideable> hideWhenNotActive;

	[SerializeField]
	[Tooltip("These objects will be hidden when the button is active")]
	private List<Hideable> hideWhenActive;

	[SerializeField]
	private bool editorIsActiveOverride;

	[Header("Customized Audio Clip Pool Configs For Active States")]
	[SerializeField]
	[Tooltip("This overrides all state independent button audio palettes, meaning press, hover, etc")]
	private bool overrideAudioPaletteWhenActive;

	[SerializeField]
	[Tooltip("This can be used if overrideAudioPaletteWhenActive is enabled, to switch the audio palette")]
	private ButtonAudioPaletteAsset customButtonAudioConfigWhenActive;

	[Tooltip("This overrides all state independent button audio palettes, meaning press, hover, etc")]
	[SerializeField]
	private bool overrideAudioPaletteWhenInactive;

	[Tooltip("This can be used if overrideAudioPaletteWhenInactive is enabled, to switch the audio palette")]
	[SerializeField]
	private ButtonAudioPaletteAsset customButtonAudioConfigWhenInactive;

	[SerializeField]
	[Tooltip("These SFX will ONLY play when toggled ON or OFF")]
	private bool useFlavorSFX;

	[SerializeField]
	[Tooltip("These SFX will ONLY play when toggled ON or OFF")]
	private BelriTroAudioClipPoolConfig flavorSFXClipPoolConfig;

	/// <summary>
	/// Read by Apply; the single-argument Toggle reuses the value set by the previous call.
	/// </summary>
	protected bool PlaySfx = true;

	/// <summary>
	/// True while Awake makes the first toggle, so the styled branch of Apply neither switches
	/// palettes nor plays state audio then.
	/// </summary>
	private bool skipPaletteApply = true;

	private bool isActive;

	public bool IsEditorActive
	{
		get
		{
			return isActive;
		}
		set
		{
			isActive = value;
		}
	}

	public ComponentStyle ToggleType
	{
		get
		{
			return toggleType;
		}
		set
		{
			toggleType = value;
		}
	}

	/// <summary>
	/// True whenever editorIsActiveOverride is set; otherwise it follows isActive.
	/// </summary>
	protected override bool UsesRandomAudio
	{
		get
		{
			if (!editorIsActiveOverride)
			{
				return isActive;
			}
			return true;
		}
	}

	protected override void Awake()
	{
		base.Awake();
		// isActive starts false, so this first call leaves the toggle active.
		Toggle();
		skipPaletteApply = false;
		RegisterDefault();
	}

	public void Toggle()
	{
		Toggle(!isActive, PlaySfx);
	}

	public void Toggle(bool isActive, bool playSfx)
	{
		this.isActive = isActive;
		PlaySfx = playSfx;
		Apply();
	}

	public override void Apply()
	{
		// With a default toggleType there is no palette switching; a silent toggle, where PlaySfx
		// is false, also skips UpdateTheme.
		if (toggleType != default(ComponentStyle))
		{
			if (!skipPaletteApply)
			{
				base.Apply();
				base.ThemeController.SetPalette(isActive ? base.ActivePalette : base.InactivePalette, updateImmediate: true);
			}
			if (PlaySfx && !skipPaletteApply)
			{
				base.ThemeController.AudioHandler.PlayStateAudio(isActive ? ThemeState.Active : ThemeState.Inactive);
			}
		}
		else if (PlaySfx)
		{
			CheckCachedThemePalette();
			UpdateTheme(isActive ? ThemeState.Active : ThemeState.Inactive);
		}
		if (hideWhenActive.Count <= 0 && hideWhenNotActive.Count <= 0)
		{
			return;
		}
		// With sound on, visibility changes run in a coroutine; silent toggles set visibility
		// immediately.
		if (PlaySfx)
		{
			PixelCoroutinerFactory.INSTANCE.StartPixelCoroutine(UpdateHideablesRoutine(), PixelCoroutinerFactory.PixelProcessorTypes.UPDATE);
			return;
		}
		foreach (Hideable item in hideWhenActive)
		{
			item.gameObject.SetActive(!isActive);
		}
		foreach (Hideable item2 in hideWhenNotActive)
		{
			item2.gameObject.SetActive(isActive);
		}
	}

	/// <summary>
	/// The font of the toggle's label, for rows built to look like it.
	/// </summary>
	public TMPro.TMP_FontAsset Font => Label != null ? Label.font : null;
}
