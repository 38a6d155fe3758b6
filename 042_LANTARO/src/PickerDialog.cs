/*
 * Builds the data for a list-picker dialog: a prefab, an item count and a per-item populate
 * callback, plus an optional filter, grouping, sections and items, all handed unchanged to a
 * private constructor. The static factories build on one another. Each one wraps the caller's
 * richer callback into the simpler form below it: CreateDialogWithButtons looks up a
 * TextMeshProUGUI and Button on the instance, CreateThemedDialog adds ToggleTheme.Default, and the
 * counted, selectable and enum variants wire button clicks, while the card variants wire a child
 * Toggle. The button and card paths also store a release action that runs the callback once more
 * on the prefab at index 0 during Dispose. Show raises Shown and then disposes, so release runs
 * after the Shown handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LANTARO.Core;
using LANTARO.Data;
using TMPro;
using UnityEngine.UI;
using LANTARO.Theme;

public class PickerDialog : DialogData, INavigable, IItemListLayout, IDisposable
{
    /// <summary>
    /// Set only by CreateDialogWithButtons and CreateCardDialog, and so by every factory built on
    /// them; dialogs made directly through CreateDialog leave it null, and Dispose then skips it.
    /// </summary>
    private Action releaseResources;

    /// <summary>
    /// Backing delegate for Shown; the explicit accessors let Show read and invoke it directly.
    /// </summary>
    private Action onShown;

    /// <summary>
    /// Runs when the dialog is shown, before it is disposed.
    /// </summary>
    public event Action Shown
    {
        add { onShown += value; }
        remove { onShown -= value; }
    }

    public ItemSize Navigator { get; set; }

    public GameObject Prefab { get; private set; }

    /// <summary>
    /// Taken from the count argument; CreateEnumDialog passes the number of enum names.
    /// </summary>
    public int ItemCount { get; set; }

    /// <summary>
    /// In factory-built dialogs this is the wrapper composed by the factory chain, not the delegate
    /// the caller passed in.
    /// </summary>
    public Action<GameObject, int> PopulateInstance { get; set; }

    /// <summary>
    /// Takes the query text and an item index and returns whether that item is kept;
    /// CreateEnumDialog shows the expected shape.
    /// </summary>
    public Func<string, int, bool> FilterMatch { get; set; }

    public Func<string, AssetLoadHandle<int>> GroupSelector { get; set; }

    public IReadOnlyList<PickerDialog.SectionData> Sections { get; set; }

    public IReadOnlyList<IScreenLifecycle> Items { get; set; }

    public TextAnchor Alignment { get; set; }

    public string Title { get; set; }

    public Sprite Icon { get; private set; }

    public string Subtitle { get; private set; }

    public Sprite Background { get; private set; }

    /// <summary>
    /// Private, so dialogs are made only through the static factories. Navigator always starts at
    /// ItemSize.Default, and every other argument is stored as given with no null checks.
    /// </summary>
    private PickerDialog(GameObject prefab, int count, Action<GameObject, int> onPopulateInstance, Func<string, int, bool> filterMatch = null, Func<string, AssetLoadHandle<int>> groupSelector = null, IReadOnlyList<PickerDialog.SectionData> sections = null, IReadOnlyList<IScreenLifecycle> items = null, TextAnchor alignment = TextAnchor.UpperRight)
    {
        this.Navigator = ItemSize.Default;
        this.Prefab = prefab;
        this.ItemCount = count;
        this.PopulateInstance = onPopulateInstance;
        this.FilterMatch = filterMatch;
        this.GroupSelector = groupSelector;
        this.Sections = sections;
        this.Items = items;
        this.Alignment = alignment;
    }

    /// <summary>
    /// The other factories all end up here, after wrapping their callbacks into the two-argument
    /// form.
    /// </summary>
    public static PickerDialog CreateDialog(GameObject prefab, int count, Action<GameObject, int> onPopulateInstance, Func<string, int, bool> filterMatch = null, Func<string, AssetLoadHandle<int>> groupSelector = null, IReadOnlyList<PickerDialog.SectionData> sections = null, IReadOnlyList<IScreenLifecycle> items = null, TextAnchor alignment = TextAnchor.UpperRight)
    {
        return new PickerDialog(prefab, count, onPopulateInstance, filterMatch, groupSelector, sections, items, alignment);
    }

    public static PickerDialog CreateDialogWithButtons(GameObject prefab, int count, Action<GameObject, int, TextMeshProUGUI, Button> onPopulateInstance, Func<string, int, bool> filterMatch = null, Func<string, AssetLoadHandle<int>> groupSelector = null, IReadOnlyList<PickerDialog.SectionData> sections = null, List<IScreenLifecycle> items = null, TextAnchor alignment = TextAnchor.UpperRight)
    {
        // GetComponent searches only the instance's own GameObject, so a text or button on a child
        // arrives as null, which the wrapping factories check before use.
        PickerDialog pickerDialogData = PickerDialog.CreateDialog(prefab, count, delegate (GameObject instance, int index)
        {
            onPopulateInstance(instance, index, instance.GetComponent<TextMeshProUGUI>(), instance.GetComponent<Button>());
        }, filterMatch, groupSelector, sections, items, alignment);
        // On Dispose the same callback is applied to the prefab itself at index 0, with components
        // looked up on the prefab; nothing runs when prefab is null.
        pickerDialogData.releaseResources = delegate
        {
            if (prefab != null)
            {
                onPopulateInstance(prefab, 0, prefab.GetComponent<TextMeshProUGUI>(), prefab.GetComponent<Button>());
            }
        };
        return pickerDialogData;
    }

    public static PickerDialog CreateEnumDialog<TEnum>(GameObject prefab, Action<TEnum> onClick, List<IScreenLifecycle> items = null, TextAnchor alignment = TextAnchor.UpperRight, Func<TEnum, string> nameGetter = null, bool includeAll = true) where TEnum : Enum
    {
        Type enumType = typeof(TEnum);
        // Enum.GetNames and Enum.GetValues share the same order, sorted by underlying value, so
        // names[index] and GetValue(index) name the same member: for enum { A = 2, B = 0 } both
        // give B first, then A.
        string[] names = Enum.GetNames(enumType);
        return PickerDialog.CreateDialogWithButtons(prefab, names.Length, delegate (GameObject instance, int index, TextMeshProUGUI textMeshProUGUI, Button button)
        {
            // The value is read on each populate and captured per instance by the click closure
            // below.
            TEnum value = (TEnum)Enum.GetValues(enumType).GetValue(index);
            if (textMeshProUGUI != null)
            {
                // nameGetter changes only the displayed text; the filter further down still
                // matches the raw enum name.
                textMeshProUGUI.text = (nameGetter != null) ? nameGetter(value) : names[index];
            }
            if (button != null)
            {
                // Clearing first keeps a second populate of the same instance from adding a
                // duplicate runtime listener; listeners assigned in the Inspector are not removed.
                button.onClick.RemoveAllListeners();
                button.onClick.AddListener(delegate
                {
                    // onClick is checked when the click happens, so a null onClick gives buttons
                    // that do nothing.
                    if (onClick != null)
                    {
                        onClick(value);
                    }
                });
            }
        }, delegate (string value, int index)
        {
            // A null or empty query keeps every item; otherwise the raw enum name must contain the
            // query, ignoring case, so "red" keeps "DarkRed" and drops "Blue".
            return string.IsNullOrEmpty(value) || names[index].IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
        }, null, null, items, alignment);
    }

    public static PickerDialog CreateThemedDialog(GameObject prefab, int count, Action<GameObject, int, TextMeshProUGUI, Button, ToggleTheme> onPopulateInstance, Func<string, int, bool> filterMatch = null, Func<string, AssetLoadHandle<int>> groupSelector = null, List<PickerDialog.SectionData> sections = null, List<IScreenLifecycle> items = null, TextAnchor alignment = TextAnchor.UpperRight)
    {
        return PickerDialog.CreateDialogWithButtons(prefab, count, delegate (GameObject instance, int index, TextMeshProUGUI textMeshProUGUI, Button button)
        {
            // Every themed populate receives ToggleTheme.Default; there is no parameter to choose
            // another theme.
            onPopulateInstance(instance, index, textMeshProUGUI, button, ToggleTheme.Default);
        }, filterMatch, groupSelector, sections, items, alignment);
    }

    public static PickerDialog CreateCountedDialog(GameObject prefab, int count, Action<GameObject, int, TextMeshProUGUI> onPopulateInstance, Func<int> selectedGetter, Action<int> selectedSetter, Func<string, int, bool> filterMatch = null, Func<string, AssetLoadHandle<int>> groupSelector = null, List<PickerDialog.SectionData> sections = null, List<IScreenLifecycle> items = null, TextAnchor alignment = TextAnchor.UpperRight)
    {
        return PickerDialog.CreateThemedDialog(prefab, count, delegate (GameObject instance, int index, TextMeshProUGUI textMeshProUGUI, Button button, ToggleTheme toggleTheme)
        {
            onPopulateInstance(instance, index, textMeshProUGUI);
            if (button != null)
            {
                // selectedGetter is called without a null check, so it is required. If it returns
                // 2, item 2's button is disabled and the rest are enabled; the state is read only
                // at populate time, and a click just calls selectedSetter.
                button.interactable = (selectedGetter() != index);
                button.onClick.RemoveAllListeners();
                button.onClick.AddListener(delegate
                {
                    if (selectedSetter != null)
                    {
                        selectedSetter(index);
                    }
                });
            }
        }, filterMatch, groupSelector, sections, items, alignment);
    }

    public static PickerDialog CreateSelectableDialog(GameObject prefab, int count, HashSet<int> selected, Action<GameObject, int, TextMeshProUGUI> onPopulateInstance, Func<string, int, bool> filterMatch = null, Func<string, AssetLoadHandle<int>> groupSelector = null, List<PickerDialog.SectionData> sections = null, List<IScreenLifecycle> items = null, TextAnchor alignment = TextAnchor.UpperRight)
    {
        return PickerDialog.CreateThemedDialog(prefab, count, delegate (GameObject instance, int index, TextMeshProUGUI textMeshProUGUI, Button button, ToggleTheme toggleTheme)
        {
            onPopulateInstance(instance, index, textMeshProUGUI);
            if (button != null)
            {
                button.onClick.RemoveAllListeners();
                button.onClick.AddListener(delegate
                {
                    // HashSet.Add returns false when the index is already present, so each click
                    // flips membership in the caller's own set: with {1, 3}, clicking 3 gives {1}
                    // and clicking 2 gives {1, 2}.
                    if (!selected.Add(index))
                    {
                        selected.Remove(index);
                    }
                });
            }
        }, filterMatch, groupSelector, sections, items, alignment);
    }

    public static PickerDialog CreateCardDialog<TFromModel, TToCardControllerProvider>(GameObject prefab, int count, Action<GameObject, int, CardModel, TFromModel, IDialogHost2> onPopulateInstance, Func<string, int, bool> filterMatch = null, Func<string, AssetLoadHandle<int>> groupSelector = null, List<PickerDialog.SectionData> sections = null, List<IScreenLifecycle> items = null, TextAnchor alignment = TextAnchor.UpperRight) where TFromModel : ModelBase where TToCardControllerProvider : ControllerBase, IViewHandle, ICardControllerProvider
    {
        PickerDialog pickerDialogData = PickerDialog.CreateDialog(prefab, count, delegate (GameObject instance, int index)
        {
            // The card callback always receives null for the CardModel, TFromModel and
            // IDialogHost2 arguments, so callers must handle those nulls.
            onPopulateInstance(instance, index, null, null, null);
        }, filterMatch, groupSelector, sections, items, alignment);
        // Same release pattern as CreateDialogWithButtons: on Dispose the prefab is passed through
        // the callback at index 0.
        pickerDialogData.releaseResources = delegate
        {
            if (prefab != null)
            {
                onPopulateInstance(prefab, 0, null, null, null);
            }
        };
        return pickerDialogData;
    }

    public static PickerDialog CreateCardDialogWithCounter<TFromModel, TToCardControllerProvider>(GameObject prefab, int count, Action<GameObject, int, CardModel, TFromModel, IDialogHost2> onPopulateInstance, Func<int> selectedGetter, Action<int> selectedSetter, Func<string, int, bool> filterMatch = null, Func<string, AssetLoadHandle<int>> groupSelector = null, List<PickerDialog.SectionData> sections = null, List<IScreenLifecycle> items = null, TextAnchor alignment = TextAnchor.UpperRight) where TFromModel : ModelBase where TToCardControllerProvider : ControllerBase, IViewHandle, ICardControllerProvider
    {
        return PickerDialog.CreateCardDialog<TFromModel, TToCardControllerProvider>(prefab, count, delegate (GameObject instance, int index, CardModel cardModel, TFromModel fromModel, IDialogHost2 toCardController)
        {
            onPopulateInstance(instance, index, cardModel, fromModel, toCardController);
            // GetComponentInChildren searches the instance itself and then its descendants and
            // uses the first Toggle it finds.
            Toggle toggle = instance.GetComponentInChildren<Toggle>();
            if (toggle != null)
            {
                // SetIsOnWithoutNotify syncs the toggle without raising onValueChanged, so
                // populating an item never calls selectedSetter.
                toggle.SetIsOnWithoutNotify(selectedGetter() == index);
                toggle.onValueChanged.RemoveAllListeners();
                toggle.onValueChanged.AddListener(delegate (bool isOn)
                {
                    // Only switching a toggle on reports a selection; switching it off leaves the
                    // selection as it was.
                    if (isOn && selectedSetter != null)
                    {
                        selectedSetter(index);
                    }
                });
            }
        }, filterMatch, groupSelector, sections, items, alignment);
    }

    public static PickerDialog CreateCardSelectionDialog<TFromModel, TToCardControllerProvider>(GameObject prefab, int count, HashSet<int> selected, Action<GameObject, int, CardModel, TFromModel, IDialogHost2> onPopulateInstance, Func<string, int, bool> filterMatch = null, Func<string, AssetLoadHandle<int>> groupSelector = null, List<PickerDialog.SectionData> sections = null, List<IScreenLifecycle> items = null, TextAnchor alignment = TextAnchor.UpperRight, Action onSelectedChanged = null) where TFromModel : ModelBase where TToCardControllerProvider : ControllerBase, IViewHandle, ICardControllerProvider
    {
        return PickerDialog.CreateCardDialog<TFromModel, TToCardControllerProvider>(prefab, count, delegate (GameObject instance, int index, CardModel cardModel, TFromModel fromModel, IDialogHost2 toCardController)
        {
            onPopulateInstance(instance, index, cardModel, fromModel, toCardController);
            Toggle toggle = instance.GetComponentInChildren<Toggle>();
            if (toggle != null)
            {
                // Initial state comes from the caller's set, which the listener below then updates
                // in place.
                toggle.SetIsOnWithoutNotify(selected.Contains(index));
                toggle.onValueChanged.RemoveAllListeners();
                toggle.onValueChanged.AddListener(delegate (bool isOn)
                {
                    if (isOn)
                    {
                        selected.Add(index);
                    }
                    else
                    {
                        selected.Remove(index);
                    }
                    // Runs after every user change, once the set has already been updated.
                    if (onSelectedChanged != null)
                    {
                        onSelectedChanged();
                    }
                });
            }
        }, filterMatch, groupSelector, sections, items, alignment);
    }

    public void Show()
    {
        // Copying to a local means the null check and the call both use the same delegate, even if
        // a handler unsubscribes in between.
        Action shown = this.onShown;
        if (shown != null)
        {
            shown();
        }
        // Showing ends the dialog's life: the release action and base disposal run right after the
        // Shown handlers.
        this.Dispose();
    }

    /// <summary>
    /// Declared with new, so a call through a DialogData-typed reference runs only base.Dispose and
    /// skips the release action. Calls through PickerDialog, or through IDisposable (listed again
    /// on this class), reach this method.
    /// </summary>
    public new void Dispose()
    {
        Action release = this.releaseResources;
        if (release != null)
        {
            // The release action runs before base.Dispose, so the prefab callback sees the dialog
            // before base cleanup.
            release();
        }
        base.Dispose();
    }

    /// <summary>
    /// Section description: a key, a predicate over item indexes, a title, an icon, a caption and a
    /// badge. Every setter is private.
    /// </summary>
    public class SectionData
    {
        public string Key { get; private set; }

        public Func<int, bool> Filter { get; private set; }

        public string SectionTitle { get; private set; }

        public Sprite Icon { get; private set; }

        public string Caption { get; private set; }

        public Sprite Badge { get; private set; }
    }
}
