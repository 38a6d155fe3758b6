/*
 * Holds the emoji data asset: glyphs, main categories, skin tone variations and a cap on recently
 * used emojis. Instance loads the asset named EmojiConfig from Resources on first use. Each query
 * method first calls BuildLookups, which fills every dictionary in one pass the first time; once
 * glyphLookup is set, later queries reuse those dictionaries as built. Categories and
 * GetCategoryGlyphs order their results by the Order and SortOrder numbers, not by position in the
 * serialized arrays.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LANTARO
{
    public class EmojiConfig : ScriptableObject
    {
        public enum CategoryType
        {
            Standard,
            RecentlyUsed
        }

        /// <summary>
        /// Cached asset; it is reloaded only while it compares equal to null.
        /// </summary>
        private static EmojiConfig _instance;

        [SerializeField]
        [Header("Custom SubCategories that may not exist in the provided emoji list")]
        [UnityEngine.Scripting.Preserve]
        private string[] uniqueSubCategories;

        [SerializeField]
        private EmojiConfig.GlyphConfig[] glyphs;

        [SerializeField]
        [Header("Main categories, these categories will be split into subcategories")]
        private CategoryConfig[] categories;

        [SerializeField]
        private EmojiConfig.SkinVariationConfig[] skinVariations;

        /// <summary>
        /// Only exposed through MaxRecentlyUsedEmojis; nothing here trims a list to it.
        /// </summary>
        [SerializeField]
        private int maxRecentlyUsedEmojis;

        /// <summary>
        /// Keyed by glyph name; with duplicate names the later glyph in the array wins.
        /// </summary>
        private Dictionary<string, EmojiConfig.GlyphConfig> glyphLookup;

        private Dictionary<string, CategoryConfig> categoryLookup;

        /// <summary>
        /// Maps a main category name to its sorted glyphs; one glyph can sit in several lists.
        /// </summary>
        private Dictionary<string, List<EmojiConfig.GlyphConfig>> categoryGlyphsLookup;

        private Dictionary<string, SkinVariationConfig> skinVariationLookup;

        public static EmojiConfig Instance
        {
            get
            {
                // Unity's equality also treats a destroyed asset as null; if no such asset is in
                // Resources, Load returns null and Instance stays null.
                if (_instance == null)
                {
                    _instance = Resources.Load<EmojiConfig>(nameof(EmojiConfig));
                }
                return _instance;
            }
        }

        public IReadOnlyList<GlyphConfig> Glyphs => glyphs;

        /// <summary>
        /// The main categories in their order.
        /// </summary>
        public IReadOnlyList<CategoryConfig> Categories
        {
            get
            {
                var ordered = new List<CategoryConfig>(categories);
                // A fresh copy is sorted on each get, so the serialized array keeps its order;
                // List.Sort is unstable, so equal Order values may come back in either order.
                ordered.Sort((a, b) => a.Order.CompareTo(b.Order));
                return ordered;
            }
        }

        public IReadOnlyList<SkinVariationConfig> SkinVariations => skinVariations;

        public int MaxRecentlyUsedEmojis => maxRecentlyUsedEmojis;

        public bool TryGetGlyph(string name, out GlyphConfig glyph)
        {
            BuildLookups();
            return glyphLookup.TryGetValue(name, out glyph);
        }

        /// <summary>
        /// The glyphs of a main category: those of its subcategories (or of its own name), by
        /// their sort order; none for an unknown one.
        /// </summary>
        public IReadOnlyList<GlyphConfig> GetCategoryGlyphs(string categoryName)
        {
            BuildLookups();
            // An unknown name gets a new empty list, not null.
            return categoryGlyphsLookup.TryGetValue(categoryName, out List<GlyphConfig> found) ? found : new List<GlyphConfig>();
        }

        public bool TryGetSkinVariation(string skinTone, out SkinVariationConfig variation)
        {
            BuildLookups();
            return skinVariationLookup.TryGetValue(skinTone, out variation);
        }

        private void BuildLookups()
        {
            // All dictionaries are built together, so glyphLookup alone marks them ready.
            if (glyphLookup != null)
            {
                return;
            }
            glyphLookup = new Dictionary<string, GlyphConfig>();
            foreach (GlyphConfig glyph in glyphs)
            {
                glyphLookup[glyph.Name] = glyph;
            }
            categoryLookup = new Dictionary<string, CategoryConfig>();
            categoryGlyphsLookup = new Dictionary<string, List<GlyphConfig>>();
            foreach (CategoryConfig category in categories)
            {
                categoryLookup[category.Name] = category;
                var members = new List<GlyphConfig>();
                foreach (GlyphConfig glyph in glyphs)
                {
                    // A glyph joins when its Category equals the main name or any subcategory: for
                    // Smileys with subcategories face and hand, a glyph of category hand joins; a
                    // null SubCategories matches only the main name.
                    if (glyph.Category == category.Name || Array.IndexOf(category.SubCategories ?? Array.Empty<string>(), glyph.Category) >= 0)
                    {
                        members.Add(glyph);
                    }
                }
                members.Sort((a, b) => a.SortOrder.CompareTo(b.SortOrder));
                categoryGlyphsLookup[category.Name] = members;
            }
            skinVariationLookup = new Dictionary<string, SkinVariationConfig>();
            foreach (SkinVariationConfig variation in skinVariations)
            {
                // Keyed by skin tone; a repeated tone keeps the last entry.
                skinVariationLookup[variation.SkinTone] = variation;
            }
        }

        [Serializable]
        public class CategoryConfig
        {
            public string Name;

            public CategoryType Type;

            public string[] SubCategories;

            public int Order;

            public Sprite Icon;
        }

        [Serializable]
        public class GlyphConfig
        {
            public string Name;

            public string Category;

            public string Emoji;

            public int SortOrder;

            public string[] ShortNames;

            public GlyphSkinVariationConfig[] SkinVariations;
        }

        [Serializable]
        public class GlyphSkinVariationConfig
        {
            public string SkinTone;

            public string Emoji;
        }

        [Serializable]
        public class SkinVariationConfig
        {
            public string SkinTone;

            public Color Color;
        }
    }
}
