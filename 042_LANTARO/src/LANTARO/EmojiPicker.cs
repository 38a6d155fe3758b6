/*
 * Shows a configurable emoji grid. At startup it builds one glyph list per configured category,
 * restores the recent picks and skin tone from PlayerPrefs, and creates category and skin tone
 * buttons. The grid shows either the selected category or the current search matches. Each grid
 * instance is bound lazily by its index into ShownGlyphs. A click records the glyph as recent and
 * passes the emoji, in the saved tone, to the OnSelected callback of the popup given to Show.
 * Awake must run before any selection or search, since ShownGlyphs reads the dictionary it builds.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO
{
    [RequireComponent(typeof(CanvasPositioner))]
    public class EmojiPicker : MonoBehaviour
    {
        /// <summary>
        /// PlayerPrefs key for the recent glyph names, joined with commas and newest first.
        /// </summary>
        private const string RecentlyUsedEmojisKey = "RecentlyUsedEmojis";
        /// <summary>
        /// PlayerPrefs key for the chosen tone; SkinTone reads "None" while it is unset.
        /// </summary>
        private const string RecentlyUsedSkinToneKey = "RecentlyUsedSkinTone";
        private static readonly Color SelectionColor;
        [SerializeField] private CanvasPositioner canvasPositioner;
        [Header("Search")]
        [SerializeField] private TMP_InputField searchInput;
        /// <summary>
        /// Passed unchanged to emojiLibrary.Search as its cutoff ratio.
        /// </summary>
        [SerializeField] private float searchScoreCutoffRatio;
        [SerializeField] private GameObject searchClearButtonRoot;
        private Button SearchClearButton;
        [Header("Categories")]
        [SerializeField] private Transform categoryButtonParent;
        [SerializeField] private GameObject categoryButtonPrefab;
        [Header("Glyphs")]
        [SerializeField] private RecyclingGridScrollRect emojiGrid;
        [SerializeField] private GameObject emojiButtonPrefab;
        [Header("Skin Variations")]
        [SerializeField] private Transform skinVariationButtonParent;
        [SerializeField] private GameObject skinVariationButtonPrefab;
        [SerializeField, Tooltip("Contains gameobjects that should be enabled when this object has " +
                                 "skin variations (not including the None skin tone)")]
        private GameObject[] skinVariationDisplayObjects;
        private EmojiConfig emojiConfig;
        private EmojiLibrary emojiLibrary;
        /// <summary>
        /// Names in the same order as recentGlyphs, rebuilt whenever that list is loaded or
        /// changed.
        /// </summary>
        private IReadOnlyList<string> recentEmojiKeys;
        private BrowserSnapshot searchIndex;
        private AnchoredPopup pickerOptions;
        private string lastSearchText;
        private bool isSearchActive;
        private string selectedCategory;
        /// <summary>
        /// Search returns indices into this list, so it must keep the order EmojiLibrary was built
        /// with.
        /// </summary>
        private readonly List<EmojiConfig.GlyphConfig> allGlyphs = new List<EmojiConfig.GlyphConfig>();
        private readonly List<EmojiCategoryButton> categoryButtons = new List<EmojiCategoryButton>();
        private readonly List<EmojiSkinVariationButton> skinVariationButtons = new List<EmojiSkinVariationButton>();
        private bool isSkinSelectorOpen;
        private string selectedEmojiName;
        private GlyphSearchData currentSearchData;
        private GlyphSearchData pendingSearchData;
        /// <summary>
        /// Newest first, with each glyph at most once.
        /// </summary>
        private readonly LinkedList<EmojiConfig.GlyphConfig> recentGlyphs = new LinkedList<EmojiConfig.GlyphConfig>();
        private ActionHandle emojiDataStore;
        /// <summary>
        /// Category name to glyph list; RecentlyUsed entries are copies, replaced on each
        /// AddRecentGlyph.
        /// </summary>
        private Dictionary<string, IReadOnlyList<EmojiConfig.GlyphConfig>> glyphsByKey;

        /// <summary>
        /// The glyphs in the grid: the search's matches while searching, else the selected
        /// category's.
        /// </summary>
        public IReadOnlyList<EmojiConfig.GlyphConfig> ShownGlyphs
        {
            get
            {
                if (isSearchActive)
                {
                    return currentSearchData.MatchedGlyphs;
                }
                // With no selected category, or a name missing from the dictionary, the grid gets
                // an empty list.
                return selectedCategory != null && glyphsByKey.TryGetValue(selectedCategory, out IReadOnlyList<EmojiConfig.GlyphConfig> glyphs)
                    ? glyphs
                    : new List<EmojiConfig.GlyphConfig>();
            }
        }

        /// <summary>
        /// The glyph names most recently picked, latest first.
        /// </summary>
        public IReadOnlyList<string> RecentEmojiKeys => recentEmojiKeys;

        /// <summary>
        /// Read on every access, so buttons bound after SelectSkinTone already use the new tone.
        /// </summary>
        private string SkinTone => PlayerPrefs.GetString(RecentlyUsedSkinToneKey, "None");

        private void Awake()
        {
            emojiConfig = EmojiConfig.Instance;
            allGlyphs.AddRange(emojiConfig.Glyphs);
            emojiLibrary = new EmojiLibrary(allGlyphs);
            // Must run before the category loop so the RecentlyUsed category starts with the saved
            // picks.
            LoadRecentGlyphs();
            glyphsByKey = new Dictionary<string, IReadOnlyList<EmojiConfig.GlyphConfig>>();
            foreach (EmojiConfig.CategoryConfig category in emojiConfig.Categories)
            {
                glyphsByKey[category.Name] = category.Type == EmojiConfig.CategoryType.RecentlyUsed
                    ? new List<EmojiConfig.GlyphConfig>(recentGlyphs)
                    : emojiConfig.GetCategoryGlyphs(category.Name);
                if (categoryButtonParent != null)
                {
                    var button = Instantiate(categoryButtonPrefab, categoryButtonParent).GetComponent<EmojiCategoryButton>();
                    // A per-iteration local gives each button's lambda its own category name.
                    string name = category.Name;
                    button.Initialize(category, () => SelectCategory(name));
                    categoryButtons.Add(button);
                }
            }
            if (skinVariationButtonParent != null)
            {
                foreach (EmojiConfig.SkinVariationConfig variation in emojiConfig.SkinVariations)
                {
                    var button = Instantiate(skinVariationButtonPrefab, skinVariationButtonParent).GetComponent<EmojiSkinVariationButton>();
                    string tone = variation.SkinTone;
                    button.Initialize(variation, () => SelectSkinTone(tone));
                    // Highlights only the button whose tone matches the saved one.
                    button.SetSelected(tone == SkinTone);
                    skinVariationButtons.Add(button);
                }
            }
            if (canvasPositioner == null)
            {
                canvasPositioner = GetComponent<CanvasPositioner>();
            }
            searchInput.onValueChanged.AddListener(HandleSearchChanged);
            if (searchClearButtonRoot != null)
            {
                SearchClearButton = searchClearButtonRoot.GetComponentInChildren<Button>(true);
                // Emptying the text fires onValueChanged, and HandleSearchChanged then ends the
                // search and shows the category.
                SearchClearButton?.onClick.AddListener(() => searchInput.text = string.Empty);
                searchClearButtonRoot.SetActive(false);
            }
            // Lets the grid bind each spawned instance through BindGlyphButton, using its index
            // into ShownGlyphs.
            emojiGrid.Prefabs.AddListener(BindGlyphButton);
            SetSkinSelectorOpen(false);
            // Opens on the first configured category; with no categories, null leaves the grid
            // empty.
            SelectCategory(emojiConfig.Categories.Count > 0 ? emojiConfig.Categories[0].Name : null);
        }

        /// <summary>
        /// Shows the picker placed by the popup's target; a picked emoji goes to its OnSelected.
        /// </summary>
        public void Show(AnchoredPopup options)
        {
            pickerOptions = options;
            gameObject.SetActive(true);
            if (options.Target != null)
            {
                // Without a target the picker keeps its previous position.
                canvasPositioner.UpdatePosition(options.Target, options.Placement);
            }
        }

        public void Hide()
        {
            // Clears the popup, so the OnSelected of a previous Show gets no later picks.
            pickerOptions = null;
            gameObject.SetActive(false);
        }

        public void SelectCategory(string category)
        {
            selectedCategory = category;
            foreach (EmojiCategoryButton button in categoryButtons)
            {
                button.SetSelected(button.Category.Name == category);
            }
            // While searching, the grid shows matches, not the category. Emptying the text ends
            // the search through HandleSearchChanged, which redraws the grid itself. Returning
            // here avoids a second spawn.
            if (isSearchActive)
            {
                // Clearing the search shows the category.
                searchInput.text = string.Empty;
                return;
            }
            ShowGlyphs();
        }

        /// <summary>
        /// Opens or closes the skin tone buttons.
        /// </summary>
        public void SetSkinSelectorOpen(bool open)
        {
            isSkinSelectorOpen = open;
            if (skinVariationButtonParent != null)
            {
                skinVariationButtonParent.gameObject.SetActive(open);
            }
        }

        /// <summary>
        /// Keeps the tone for later picks and shows the glyphs in it.
        /// </summary>
        public void SelectSkinTone(string skinTone)
        {
            // Saved at once, so the tone survives a restart and SkinTone returns it immediately.
            PlayerPrefs.SetString(RecentlyUsedSkinToneKey, skinTone);
            PlayerPrefs.Save();
            foreach (EmojiSkinVariationButton button in skinVariationButtons)
            {
                button.SetSelected(button.Variation.SkinTone == skinTone);
            }
            SetSkinSelectorOpen(false);
            // Respawns the grid so every button is bound again in the new tone.
            ShowGlyphs();
        }

        private void HandleSearchChanged(string text)
        {
            lastSearchText = text;
            // Whitespace-only text counts as no search, so the grid falls back to the selected
            // category.
            isSearchActive = !string.IsNullOrWhiteSpace(text);
            if (searchClearButtonRoot != null)
            {
                searchClearButtonRoot.SetActive(isSearchActive);
            }
            if (isSearchActive)
            {
                pendingSearchData = new GlyphSearchData { SearchFilter = emojiLibrary.Filter };
                // Returns indices into allGlyphs. For example, found [3, 0] gives MatchedGlyphs
                // allGlyphs[3] then allGlyphs[0], keeping the search's order.
                List<int> found = emojiLibrary.Search(text, searchScoreCutoffRatio);
                pendingSearchData.HighlightIndices = found;
                foreach (int index in found)
                {
                    pendingSearchData.MatchedGlyphs.Add(allGlyphs[index]);
                }
                currentSearchData = pendingSearchData;
                pendingSearchData = null;
            }
            // Also reached when the search ends, which redraws the selected category.
            ShowGlyphs();
        }

        private void ShowGlyphs()
        {
            emojiGrid.Spawn(ShownGlyphs, emojiButtonPrefab);
        }

        private void BindGlyphButton(GameObject instance, int index)
        {
            // The index refers to the list given to Spawn, so ShownGlyphs must not change between
            // spawning and binding.
            EmojiConfig.GlyphConfig glyph = ShownGlyphs[index];
            // The emoji shown is resolved in the current tone, and the click lambda captures this
            // glyph.
            instance.GetComponent<EmojiPickerButton>().Initialize(EmojiLibrary.GetEmoji(glyph, SkinTone), glyph, () => HandleGlyphClicked(glyph));
        }

        /// <summary>
        /// Hands the emoji, in the kept skin tone, to whoever showed the picker and remembers it.
        /// </summary>
        private void HandleGlyphClicked(EmojiConfig.GlyphConfig glyph)
        {
            selectedEmojiName = glyph.Name;
            bool hasSkinVariations = EmojiLibrary.HasSkinVariations(glyph);
            // A null array is treated as empty.
            foreach (GameObject displayObject in skinVariationDisplayObjects ?? new GameObject[0])
            {
                displayObject.SetActive(hasSkinVariations);
            }
            AddRecentGlyph(glyph);
            // With no popup or no callback, the pick is only recorded as recent.
            pickerOptions?.OnSelected?.Invoke(EmojiLibrary.GetEmoji(glyph, SkinTone));
        }

        /// <summary>
        /// The glyph goes first in the recent list (once), which keeps at most the config's number
        /// and is saved under its key.
        /// </summary>
        private void AddRecentGlyph(EmojiConfig.GlyphConfig glyph)
        {
            // Removing first keeps each glyph in the list once. Example with a maximum of 3 and
            // [A, B, C]: picking B gives [B, A, C]. Picking D then gives [D, B, A, C], trimmed to
            // [D, B, A].
            recentGlyphs.Remove(glyph);
            recentGlyphs.AddFirst(glyph);
            while (recentGlyphs.Count > emojiConfig.MaxRecentlyUsedEmojis)
            {
                recentGlyphs.RemoveLast();
            }
            var keys = new List<string>();
            foreach (EmojiConfig.GlyphConfig recent in recentGlyphs)
            {
                keys.Add(recent.Name);
            }
            recentEmojiKeys = keys;
            // Stored as, for example, "D,B,A", which LoadRecentGlyphs splits on commas.
            PlayerPrefs.SetString(RecentlyUsedEmojisKey, string.Join(",", keys));
            PlayerPrefs.Save();
            foreach (EmojiConfig.CategoryConfig category in emojiConfig.Categories)
            {
                if (category.Type == EmojiConfig.CategoryType.RecentlyUsed)
                {
                    // A new copy replaces the old list. The grid is not respawned here, so a
                    // visible RecentlyUsed category changes on the next ShowGlyphs.
                    glyphsByKey[category.Name] = new List<EmojiConfig.GlyphConfig>(recentGlyphs);
                }
            }
        }

        private void LoadRecentGlyphs()
        {
            var keys = new List<string>();
            // Names the config does not know and repeated names are skipped. Saved order is kept,
            // and the count is not trimmed here.
            foreach (string key in PlayerPrefs.GetString(RecentlyUsedEmojisKey, string.Empty).Split(','))
            {
                if (emojiConfig.TryGetGlyph(key, out EmojiConfig.GlyphConfig glyph) && !recentGlyphs.Contains(glyph))
                {
                    recentGlyphs.AddLast(glyph);
                    keys.Add(key);
                }
            }
            recentEmojiKeys = keys;
        }

        #region Nested Types

        /// <summary>
        /// Results of one search; ShownGlyphs serves MatchedGlyphs while a search is active.
        /// </summary>
        private class GlyphSearchData
        {
            public SearchFilter SearchFilter;
            public IReadOnlyList<int> HighlightIndices;
            public bool[] CharacterMatches;
            public readonly List<EmojiConfig.GlyphConfig> MatchedGlyphs = new List<EmojiConfig.GlyphConfig>();
        }

        #endregion
    }
}
