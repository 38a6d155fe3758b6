/*
 * Converts between comma-separated category text and a PackedValue holding one bit per LogCategory
 * index. ParseFilter looks up each trimmed name without regard to case and ORs in its bit.
 * FormatFilter walks the index table and prints the set bits back as names. Both rely on
 * CategoryNames, which is built once from the enum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x200004C")]
internal static class LogFilterParser {
	[Token(Token = "0x4000126")]
	[FieldOffset(Offset = "0x0")]
	private static readonly StringBuilder Builder = new StringBuilder();
	[Token(Token = "0x4000127")]
	[FieldOffset(Offset = "0x8")]
	private static readonly string[] CategoryNames = Enumerable.Range(0, (int)LogCategory.COUNT).Select(i => Enum.GetName(typeof(LogCategory), i)).ToArray();
	/// <summary>
	/// This must stay after CategoryNames, because static initializers run in text order and
	/// BuildCategoryLookup reads that table.
	/// </summary>
	[Token(Token = "0x4000128")]
	[FieldOffset(Offset = "0x10")]
	private static readonly Dictionary<string, int> CategoryLookup = BuildCategoryLookup();
	[Token(Token = "0x4000124")]
	private const string NoneName = "None";
	[Token(Token = "0x4000125")]
	private const string AllName = "All";
	[Token(Token = "0x600020B")]
	[Address(RVA = "0x60CD820", Offset = "0x60CC620", VA = "0x1860CD820")]
	public static PackedValue ParseFilter(string filter) {
		PackedValue value = default(PackedValue);
		// A null filter reads as None and yields an empty value. Blank entries are dropped and
		// spaces are trimmed, so "Unity, , roomload" sets bits 1 and 14. An unknown name only logs
		// a warning and is skipped.
		foreach (string name in (filter ?? NoneName).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)) {
			if (!CategoryLookup.TryGetValue(name, out int category)) {
				Debug.LogWarning("Unknown log category '" + name + "' in filter '" + filter + "'.");
			} else if (category == (int)LogCategory.All) {
				value = PackedValue.All;
			} else if (category != (int)LogCategory.None) {
				value |= PackedValue.Of(category);
			}
		}
		return value;
	}
	[Token(Token = "0x600020C")]
	[Address(RVA = "0x60CDAD0", Offset = "0x60CC8D0", VA = "0x1860CDAD0")]
	internal static string FormatFilter(in PackedValue value) {
		if (value.IsEmpty) {
			return NoneName;
		}
		if (value.Equals(PackedValue.All)) {
			return AllName;
		}
		Builder.Clear();
		for (int i = 0; i < CategoryNames.Length; i++) {
			if (value.Has(i)) {
				// Names are joined with ", " in index order, so bits 1 and 14 print as "Unity,
				// RoomLoad".
				Builder.Append(Builder.Length > 0 ? ", " : "").Append(CategoryNames[i]);
			}
		}
		return Builder.ToString();
	}
	[Token(Token = "0x600020D")]
	[Address(RVA = "0x60CDF30", Offset = "0x60CCD30", VA = "0x1860CDF30")]
	private static Dictionary<string, int> BuildCategoryLookup() {
		var lookup = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < CategoryNames.Length; i++) {
			lookup[CategoryNames[i]] = i;
		}
		lookup[NoneName] = (int)LogCategory.None;
		lookup[AllName] = (int)LogCategory.All;
		return lookup;
	}
}
