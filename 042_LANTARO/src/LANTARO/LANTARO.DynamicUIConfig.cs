/*
 * Holds the prefab references, dialog sprites and default colour that dynamic UI elements are
 * built from. There are two prefab sets: the native set and a parallel ProUX set. OnEnable
 * publishes the loaded asset through the static Instance. GetPrefab builds one
 * model-type-to-prefab map per set on its first call. It then resolves a model type by walking up
 * its base classes until it finds a listed type, and returns that type's prefab from the chosen
 * set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LANTARO;

/// <summary>
/// Unity creates and loads this as an asset, and its serialized fields are filled in through the
/// inspector. Code reaches it through Instance rather than through a constructor.
/// </summary>
public class DynamicUIConfig : ScriptableObject
{
	/// <summary>
	/// Assigned only in OnEnable, so it stays null until a config asset has been enabled.
	/// </summary>
	private static DynamicUIConfig _instance;

	/// <summary>
	/// Start of the native prefab set, which GetPrefab uses when proUX is false. The Header
	/// attribute only affects how the inspector groups these fields.
	/// </summary>
	[SerializeField]
	[Header("Native UI Component Prefabs (Can be customized by Mods/UGC)")]
	private GameObject DynamicPanelHorizontalPrefab;

	[SerializeField]
	private GameObject DynamicPanelVerticalPrefab;

	[SerializeField]
	private GameObject DynamicSectionPanelPrefab;

	[SerializeField]
	private GameObject DynamicFoldoutPrefab;

	[SerializeField]
	private GameObject DynamicTextPrefab;

	[SerializeField]
	private GameObject DynamicIconPrefab;

	[SerializeField]
	private GameObject DynamicButtonPrefab;

	[SerializeField]
	private GameObject DynamicAsyncButtonPrefab;

	[SerializeField]
	private GameObject DynamicDropdownButtonPrefab;

	[SerializeField]
	private GameObject DynamicDropdownPrefab;

	[SerializeField]
	private GameObject DynamicDropdownPrefab_MultiSelectConfig;

	[SerializeField]
	private GameObject DynamicDropdownTwoLinePrefab;

	[SerializeField]
	private GameObject DynamicDropdownTwoLinePrefab_MultiSelectConfig;

	[SerializeField]
	private GameObject DynamicInputFieldPrefab;

	[SerializeField]
	private GameObject DynamicInputFieldPrefab_MultiSelectConfig;

	[SerializeField]
	private GameObject DynamicTextInputFieldPrefab;

	[SerializeField]
	private GameObject DynamicTextAreaInputFieldPrefab;

	[SerializeField]
	private GameObject DynamicTagInputFieldPrefab;

	[SerializeField]
	private GameObject DynamicSliderPrefab;

	[SerializeField]
	private GameObject DynamicSliderPrefab_MultiSelectConfig;

	[SerializeField]
	private GameObject DynamicRadioButtonSliderPrefab;

	[SerializeField]
	private GameObject DynamicRadioButtonFloatSliderPrefab;

	[SerializeField]
	private GameObject DynamicCheckboxPrefab;

	[SerializeField]
	private GameObject DynamicCheckboxWithSpritePrefab;

	[SerializeField]
	private GameObject DynamicSwitchPrefab;

	[SerializeField]
	private GameObject DynamicSwitchPrefab_MultiSelectConfig;

	[SerializeField]
	private GameObject DynamicRadioButtonGroupPrefab;

	[SerializeField]
	private GameObject DynamicRadioButtonPrefab;

	[SerializeField]
	private GameObject DynamicSpacerPrefab;

	[SerializeField]
	private GameObject DynamicIntInputFieldPrefab;

	[SerializeField]
	private GameObject DynamicIntInputFieldPrefab_MultiSelectConfig;

	[SerializeField]
	private GameObject DynamicPropertyPanelPrefab;

	[SerializeField]
	private GameObject DynamicVolumeDisplayPrefab;

	[SerializeField]
	private GameObject DynamicWalletDisplayPrefab;

	[SerializeField]
	private GameObject DynamicCustomColorPickerPrefab;

	[SerializeField]
	[Header("Unused components, can be safely removed from mods.")]
	private GameObject DynamicButtonPrefabPortrait;

	/// <summary>
	/// Start of the ProUX prefab set, which mirrors the native fields one for one.
	/// BuildPrefabsByType(true) pairs each model type with the ProUX field in place of its native
	/// counterpart.
	/// </summary>
	[Header("ProUX Component Prefabs")]
	[SerializeField]
	private GameObject DynamicProUXPanelHorizontalPrefab;

	[SerializeField]
	private GameObject DynamicProUXPanelVerticalPrefab;

	[SerializeField]
	private GameObject DynamicProUXSectionPanelPrefab;

	[SerializeField]
	private GameObject DynamicProUXFoldoutPrefab;

	[SerializeField]
	private GameObject DynamicProUXTextPrefab;

	[SerializeField]
	private GameObject DynamicProUXIconPrefab;

	[SerializeField]
	private GameObject DynamicProUXButtonPrefab;

	[SerializeField]
	private GameObject DynamicProUXAsyncButtonPrefab;

	[SerializeField]
	private GameObject DynamicProUXDropdownButtonPrefab;

	[SerializeField]
	private GameObject DynamicProUXDropdownPrefab;

	[SerializeField]
	private GameObject DynamicProUXDropdownPrefab_MultiSelectConfig;

	[SerializeField]
	private GameObject DynamicProUXDropdownTwoLinePrefab;

	[SerializeField]
	private GameObject DynamicProUXDropdownTwoLinePrefab_MultiSelectConfig;

	[SerializeField]
	private GameObject DynamicProUXInputFieldPrefab;

	[SerializeField]
	private GameObject DynamicProUXInputFieldPrefab_MultiSelectConfig;

	[SerializeField]
	private GameObject DynamicProUXTextInputFieldPrefab;

	[SerializeField]
	private GameObject DynamicProUXTextAreaInputFieldPrefab;

	[SerializeField]
	private GameObject DynamicProUXTagInputFieldPrefab;

	[SerializeField]
	private GameObject DynamicProUXSliderPrefab;

	[SerializeField]
	private GameObject DynamicProUXSliderPrefab_MultiSelectConfig;

	[SerializeField]
	private GameObject DynamicProUXRadioButtonSliderPrefab;

	[SerializeField]
	private GameObject DynamicProUXRadioButtonFloatSliderPrefab;

	[SerializeField]
	private GameObject DynamicProUXCheckboxPrefab;

	[SerializeField]
	private GameObject DynamicProUXCheckboxWithSpritePrefab;

	[SerializeField]
	private GameObject DynamicProUXSwitchPrefab;

	[SerializeField]
	private GameObject DynamicProUXSwitchPrefab_MultiSelectConfig;

	[SerializeField]
	private GameObject DynamicProUXRadioButtonGroupPrefab;

	[SerializeField]
	private GameObject DynamicProUXRadioButtonPrefab;

	[SerializeField]
	private GameObject DynamicProUXSpacerPrefab;

	[SerializeField]
	private GameObject DynamicProUXIntInputFieldPrefab;

	[SerializeField]
	private GameObject DynamicProUXIntInputFieldPrefab_MultiSelectConfig;

	[SerializeField]
	private GameObject DynamicProUXPropertyPanelPrefab;

	[SerializeField]
	private GameObject DynamicProUXVolumeDisplayPrefab;

	[SerializeField]
	private GameObject DynamicProUXWalletDisplayPrefab;

	[SerializeField]
	private GameObject DynamicProUXCustomColorPickerPrefab;

	/// <summary>
	/// Unity does not serialize Dictionary fields, so this is null after the asset loads. GetPrefab
	/// fills it the first time it is called.
	/// </summary>
	private Dictionary<Type, GameObject> landscapePrefabsByType;

	private Dictionary<Type, GameObject> portraitPrefabsByType;

	/// <summary>
	/// Built in the same step as landscapePrefabsByType. The null check on the landscape map
	/// therefore also guards this one.
	/// </summary>
	private Dictionary<Type, GameObject> proUXPrefabsByType;

	private DialogLayoutManager layoutManager;

	/// <summary>
	/// Dialog illustrations are exposed read-only through the public properties below and are not
	/// part of the prefab lookup.
	/// </summary>
	[Header("Dialog Sprites")]
	[SerializeField]
	private Sprite _infoTextDialogSprite;

	[SerializeField]
	private Sprite _illustrationEmailSprite;

	[SerializeField]
	private Sprite _illustrationWebPage;

	[SerializeField]
	private Sprite _illustrationLoudVoice;

	[SerializeField]
	private Sprite _illustrationCodeOfConduct;

	[SerializeField]
	private Sprite _illustrationExit;

	[SerializeField]
	private Sprite _illustrationAbandonGameProgress;

	[SerializeField]
	private Sprite _illustrationAppleMusic;

	[SerializeField]
	private Sprite _illustrationMakerPen;

	[SerializeField]
	private Sprite _illustrationRecCenterTokenIcon;

	[SerializeField]
	private Sprite _illustrationWarningIcon;

	[SerializeField]
	private Sprite _illustrationBelriTroPlus;

	/// <summary>
	/// Exposed through DefaultButtonIconColor and serialized like the sprites.
	/// </summary>
	[Header("Default Component Settings")]
	[SerializeField]
	private Color _defaultButtonIconColor;

	/// <summary>
	/// Returns whichever config asset was enabled last, or null if none has been enabled yet.
	/// </summary>
	public static DynamicUIConfig Instance => _instance;

	private IReadOnlyDictionary<Type, GameObject> LandscapePrefabsByType => landscapePrefabsByType;

	private IReadOnlyDictionary<Type, GameObject> PortraitPrefabsByType => portraitPrefabsByType;

	private IReadOnlyDictionary<Type, GameObject> ProUXPrefabsByType => proUXPrefabsByType;

	private DialogLayoutManager LayoutManager => layoutManager;

	public Sprite InfoTextDialogSprite => _infoTextDialogSprite;

	public Sprite IllustrationEmailSprite => _illustrationEmailSprite;

	public Sprite IllustrationWebPage => _illustrationWebPage;

	public Sprite IllustrationLoudVoice => _illustrationLoudVoice;

	public Sprite IllustrationCodeOfConduct => _illustrationCodeOfConduct;

	public Sprite IllustrationExit => _illustrationExit;

	public Sprite IllustrationAbandonGameProgress => _illustrationAbandonGameProgress;

	public Sprite IllustrationAppleMusic => _illustrationAppleMusic;

	public Sprite IllustrationMakerPen => _illustrationMakerPen;

	public Sprite IllustrationRecCenterTokenIcon => _illustrationRecCenterTokenIcon;

	public Sprite IllustrationWarningIcon => _illustrationWarningIcon;

	public Sprite IllustrationBelriTroPlus => _illustrationBelriTroPlus;

	public Color DefaultButtonIconColor => _defaultButtonIconColor;

	/// <summary>
	/// The loaded config is the one Instance gives.
	/// </summary>
	private void OnEnable()
	{
		// Each enable overwrites the previous value. With several config assets loaded, the most
		// recently enabled one wins.
		_instance = this;
	}

	/// <summary>
	/// The prefab listed for an element's model type (or the nearest base type listed); the ProUX
	/// prefab when proUX is set.
	/// </summary>
	public GameObject GetPrefab(Type modelType, bool proUX = false)
	{
		// Only the landscape map is tested. Both maps are assigned together on the next two lines,
		// so a non-null landscape map means the ProUX map exists too.
		if (landscapePrefabsByType == null)
		{
			landscapePrefabsByType = BuildPrefabsByType(false);
			proUXPrefabsByType = BuildPrefabsByType(true);
		}
		// The rest of the method is the same for both sets; only the dictionary searched differs.
		IReadOnlyDictionary<Type, GameObject> prefabs = proUX ? ProUXPrefabsByType : LandscapePrefabsByType;
		// Tries the exact type first, then each base class in turn, so a subclass with no entry of
		// its own inherits its nearest listed ancestor's prefab. For example, a class deriving
		// from DynamicTextModel misses on the first pass and matches DynamicTextModel on the
		// second. Only base classes are walked, not interfaces. A null modelType skips the loop
		// entirely and returns null.
		for (Type type = modelType; type != null; type = type.BaseType)
		{
			// Closed generic types are keyed by their open definition. For example,
			// DynamicSliderModel<float> is looked up as DynamicSliderModel<>, which is how the two
			// generic slider entries are matched for any type argument.
			Type key = type.IsGenericType ? type.GetGenericTypeDefinition() : type;
			if (prefabs.TryGetValue(key, out GameObject prefab))
			{
				// A listed type whose prefab field was left empty in the inspector still counts as
				// found. It returns null here and stops the walk, instead of falling through to a
				// base class.
				return prefab;
			}
		}
		// Reached when no type in the chain is listed, or when modelType is null. Callers get null
		// in that case, not an exception.
		return null;
	}

	/// <summary>
	/// Returns a new dictionary on every call. Each entry's value is chosen from the ProUX field or
	/// the native field according to proUX, so both maps always have the same keys. The collection
	/// initializer throws ArgumentException on a duplicate key, so each model type may be listed
	/// once. DynamicUIModel maps to the vertical panel prefab, which makes it the fallback for any
	/// subclass of DynamicUIModel that has no closer entry.
	/// </summary>
	private Dictionary<Type, GameObject> BuildPrefabsByType(bool proUX)
	{
		return new Dictionary<Type, GameObject>
		{
			{ typeof(LANTARO.Data.DynamicUIModel), proUX ? DynamicProUXPanelVerticalPrefab : DynamicPanelVerticalPrefab },
			{ typeof(LANTARO.Data.DynamicTextModel), proUX ? DynamicProUXTextPrefab : DynamicTextPrefab },
			{ typeof(LANTARO.Data.DynamicTextInputFieldModel), proUX ? DynamicProUXTextInputFieldPrefab : DynamicTextInputFieldPrefab },
			{ typeof(LANTARO.Data.DynamicTagInputFieldModel), proUX ? DynamicProUXTagInputFieldPrefab : DynamicTagInputFieldPrefab },
			{ typeof(LANTARO.Data.DynamicInputFieldModel_MultiSelectConfig), proUX ? DynamicProUXInputFieldPrefab_MultiSelectConfig : DynamicInputFieldPrefab_MultiSelectConfig },
			{ typeof(LANTARO.Data.DynamicSliderModel<>), proUX ? DynamicProUXSliderPrefab : DynamicSliderPrefab },
			{ typeof(LANTARO.Data.DynamicSliderModel_MultiSelectConfig<>), proUX ? DynamicProUXSliderPrefab_MultiSelectConfig : DynamicSliderPrefab_MultiSelectConfig },
			{ typeof(LANTARO.Data.DynamicIntInputFieldModel), proUX ? DynamicProUXIntInputFieldPrefab : DynamicIntInputFieldPrefab },
			{ typeof(LANTARO.Data.DynamicCheckboxModel), proUX ? DynamicProUXCheckboxPrefab : DynamicCheckboxPrefab },
			{ typeof(LANTARO.Models.Dynamic.DynamicCheckboxWithSpriteModel), proUX ? DynamicProUXCheckboxWithSpritePrefab : DynamicCheckboxWithSpritePrefab },
			{ typeof(LANTARO.Data.DynamicVolumeDisplayModel), proUX ? DynamicProUXVolumeDisplayPrefab : DynamicVolumeDisplayPrefab },
			{ typeof(LANTARO.Data.DynamicWalletDisplayModel), proUX ? DynamicProUXWalletDisplayPrefab : DynamicWalletDisplayPrefab },
			{ typeof(LANTARO.Data.DynamicCustomColorPickerModel), proUX ? DynamicProUXCustomColorPickerPrefab : DynamicCustomColorPickerPrefab },
			{ typeof(LANTARO.Data.DynamicDropdownModel), proUX ? DynamicProUXDropdownPrefab : DynamicDropdownPrefab },
			{ typeof(LANTARO.Data.DynamicFoldoutModel), proUX ? DynamicProUXFoldoutPrefab : DynamicFoldoutPrefab },
			{ typeof(LANTARO.Data.DynamicIconModel), proUX ? DynamicProUXIconPrefab : DynamicIconPrefab },
			{ typeof(LANTARO.Data.DynamicRadioButtonModel), proUX ? DynamicProUXRadioButtonPrefab : DynamicRadioButtonPrefab },
			{ typeof(LANTARO.Data.DynamicRadioButtonGroupModel), proUX ? DynamicProUXRadioButtonGroupPrefab : DynamicRadioButtonGroupPrefab },
			{ typeof(LANTARO.Data.DynamicRadioButtonSliderModel), proUX ? DynamicProUXRadioButtonSliderPrefab : DynamicRadioButtonSliderPrefab },
		};
	}
}
