using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO
{
    /// <summary>
    /// The picker's placement goes through CanvasPositioner, so Unity adds one when this component
    /// is added and won't remove it while this exists.
    /// </summary>
    [RequireComponent(typeof(CanvasPositioner))]
    public class EmojiPicker : MonoBehaviour
    {
        /// <summary>
        /// Saved preference key for the recently used emoji list; renaming it orphans what players
        /// already stored.
        /// </summary>
        private const string RecentlyUsedEmojisKey = "RecentlyUsedEmojis";
        /// <summary>
        /// Saved preference key for the last chosen skin tone; renaming it resets that choice for
        /// existing players.
        /// </summary>
        private const string RecentlyUsedSkinToneKey = "RecentlyUsedSkinTone";
        private static readonly Color SelectionColor;
        [SerializeField] private CanvasPositioner canvasPositioner;
        [Header("Search")]
        [SerializeField] private TMP_InputField searchInput;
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
        /// <summary>
        /// These objects are shown only when the selected emoji has real skin variations; the None
        /// tone alone does not count.
        /// </summary>
        [SerializeField, Tooltip("Contains gameobjects that should be enabled when this object has " +
                                 "skin variations (not including the None skin tone)")]
        private GameObject[] skinVariationDisplayObjects;
        private EmojiConfig emojiConfig;
        private EmojiLibrary emojiLibrary;
        private IReadOnlyList<string> recentEmojiKeys;
        private BrowserSnapshot searchIndex;
        private AnchoredPopup pickerOptions;
        private string lastSearchText;
        private bool isSearchActive;
        private string selectedCategory;
        private readonly List<EmojiConfig.GlyphConfig> allGlyphs;
        private readonly List<EmojiCategoryButton> categoryButtons;
        private readonly List<EmojiSkinVariationButton> skinVariationButtons;
        private bool isSkinSelectorOpen;
        private string selectedEmojiName;
        private GlyphSearchData currentSearchData;
        /// <summary>
        /// Holds a search that is waiting to be applied, kept apart from the one currently shown.
        /// </summary>
        private GlyphSearchData pendingSearchData;
        private readonly LinkedList<EmojiConfig.GlyphConfig> recentGlyphs;
        private ActionHandle emojiDataStore;
        private Dictionary<string, IReadOnlyList<EmojiConfig.GlyphConfig>> glyphsByKey;

        #region Nested Types

        /// <summary>
        /// Results of one search pass: the filter used, highlight positions, per-character matches
        /// and the glyphs that matched.
        /// </summary>
        private class GlyphSearchData
        {
            public SearchFilter SearchFilter;
            public IReadOnlyList<int> HighlightIndices;
            public bool[] CharacterMatches;
            public readonly List<EmojiConfig.GlyphConfig> MatchedGlyphs;
        }

        #endregion
    }
}
