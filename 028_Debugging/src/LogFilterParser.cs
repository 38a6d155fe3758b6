using System.Collections.Generic;
using System.Text;
using Il2CppDummyDll;

[Token(Token = "0x200004C")]
internal static class LogFilterParser {
	[Token(Token = "0x4000126")]
	[FieldOffset(Offset = "0x0")]
	private static readonly StringBuilder Builder;
	[Token(Token = "0x4000127")]
	[FieldOffset(Offset = "0x8")]
	private static readonly string[] CategoryNames;
	[Token(Token = "0x4000128")]
	[FieldOffset(Offset = "0x10")]
	private static readonly Dictionary<string, int> CategoryLookup;
	/// <summary>
	/// Same spelling as LogCategory.None (-1) and LogCategory.All (-2). Both lie outside the 0 to
	/// COUNT-1 range of real categories.
	/// </summary>
	[Token(Token = "0x4000124")]
	private const string NoneName = "None";
	[Token(Token = "0x4000125")]
	private const string AllName = "All";
	[Token(Token = "0x600020B")]
	[Address(RVA = "0x60CD820", Offset = "0x60CC620", VA = "0x1860CD820")]
	public static PackedValue ParseFilter(string filter) {
		return default(PackedValue);
	}
	/// <summary>
	/// Takes the PackedValue type that ParseFilter returns.
	/// </summary>
	[Token(Token = "0x600020C")]
	[Address(RVA = "0x60CDAD0", Offset = "0x60CC8D0", VA = "0x1860CDAD0")]
	internal static string FormatFilter(in PackedValue value) {
		return default(string);
	}
	[Token(Token = "0x600020D")]
	[Address(RVA = "0x60CDF30", Offset = "0x60CCD30", VA = "0x1860CDF30")]
	private static Dictionary<string, int> BuildCategoryLookup() {
		return default(Dictionary<string, int>);
	}
}
