using System;
using System.Collections.Generic;

namespace LANTARO
{
	/// <summary>
	/// The emoji glyphs as the picker finds and writes them: a search over their names and short
	/// names, and each glyph's text in a skin tone.
	/// </summary>
	public class EmojiLibrary
	{
		private static readonly char[] TermSeparators = { ' ', '_', '-' };

		private readonly IReadOnlyList<EmojiConfig.GlyphConfig> glyphs;

		public SearchFilter Filter { get; } = new SearchFilter();

		public EmojiLibrary(IReadOnlyList<EmojiConfig.GlyphConfig> glyphs)
		{
			this.glyphs = glyphs;
			for (int i = 0; i < glyphs.Count; i++)
			{
				Filter.Add(i, glyphs[i].Name);
				foreach (string shortName in glyphs[i].ShortNames ?? Array.Empty<string>())
				{
					Filter.Add(i, shortName);
				}
			}
		}

		/// <summary>
		/// The indices of the glyphs one of whose names holds every term of the text, best first:
		/// a name scores the share of it the terms cover, and those under cutoffRatio of the best
		/// score are left out.
		/// </summary>
		public List<int> Search(string text, float cutoffRatio)
		{
			string[] terms = text.Split(TermSeparators, StringSplitOptions.RemoveEmptyEntries);
			int termLength = 0;
			foreach (string term in terms)
			{
				termLength += term.Length;
			}
			var scores = new Dictionary<int, float>();
			foreach (SearchMatch match in Filter.Find(terms))
			{
				if (!scores.ContainsKey(match.ItemIndex))
				{
					scores[match.ItemIndex] = Score(glyphs[match.ItemIndex], terms, termLength);
				}
			}
			float best = 0f;
			foreach (float score in scores.Values)
			{
				best = Math.Max(best, score);
			}
			var found = new List<int>();
			foreach (KeyValuePair<int, float> entry in scores)
			{
				if (entry.Value >= best * cutoffRatio)
				{
					found.Add(entry.Key);
				}
			}
			found.Sort((a, b) => scores[b] != scores[a] ? scores[b].CompareTo(scores[a]) : glyphs[a].SortOrder.CompareTo(glyphs[b].SortOrder));
			return found;
		}

		private static float Score(EmojiConfig.GlyphConfig glyph, string[] terms, int termLength)
		{
			float best = 0f;
			var names = new List<string> { glyph.Name };
			names.AddRange(glyph.ShortNames ?? Array.Empty<string>());
			foreach (string name in names)
			{
				if (!string.IsNullOrEmpty(name) && Array.TrueForAll(terms, term => name.IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0))
				{
					best = Math.Max(best, (float)termLength / name.Length);
				}
			}
			return best;
		}

		/// <summary>
		/// The glyph's emoji in the skin tone, or its own where it has none in that tone.
		/// </summary>
		public static string GetEmoji(EmojiConfig.GlyphConfig glyph, string skinTone)
		{
			foreach (EmojiConfig.GlyphSkinVariationConfig variation in glyph.SkinVariations ?? Array.Empty<EmojiConfig.GlyphSkinVariationConfig>())
			{
				if (variation.SkinTone == skinTone)
				{
					return variation.Emoji;
				}
			}
			return glyph.Emoji;
		}

		/// <summary>
		/// Whether the glyph comes in a skin tone other than None.
		/// </summary>
		public static bool HasSkinVariations(EmojiConfig.GlyphConfig glyph)
		{
			return glyph.SkinVariations != null && Array.Exists(glyph.SkinVariations, variation => variation.SkinTone != "None");
		}
	}
}
