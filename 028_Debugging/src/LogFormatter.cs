/*
 * Writes and reads the channel tag that prefixes a log line: the channel's category names, padded
 * with spaces so the tag ending in |> fills a multiple of eight characters. FormatTag builds the
 * tag and FormatEntry prepends it to a message. ParseEntry and ParseValue turn tag text back into
 * a channel through LogFilterParser. BuildSegment prefers a channel found in a tag already on the
 * message and passes the untagged text to LogWriter.FormatLine.
 */
using Il2CppDummyDll;
using System;
using System.Text;

[Token(Token = "0x200004A")]
internal static class LogFormatter {
	[Token(Token = "0x400011E")]
	private const string Separator = "|>";
	[Token(Token = "0x400011F")]
	private const int BlockSize = 8;
	[Token(Token = "0x400011D")]
	[FieldOffset(Offset = "0x0")]
	private static readonly StringBuilder Builder = new StringBuilder();
	[Token(Token = "0x4000121")]
	[FieldOffset(Offset = "0xC")]
	private static readonly LogChannel DefaultChannel = LogChannel.FromSource(LogCategory.Default);
	[Token(Token = "0x4000120")]
	[FieldOffset(Offset = "0x8")]
	private static readonly int PrefixLength = Separator.Length;
	[Token(Token = "0x4000122")]
	[FieldOffset(Offset = "0x1C")]
	private static readonly LogChannel FallbackChannel = LogChannel.FromSource(LogCategory.Unity);
	[Token(Token = "0x60001F2")]
	[Address(RVA = "0x60C2000", Offset = "0x60C0E00", VA = "0x1860C2000")]
	public static string FormatEntry(in LogChannel channel, string message) {
		return FormatEntry(channel.Handle, message);
	}
	[Token(Token = "0x60001F3")]
	[Address(RVA = "0x60C26A0", Offset = "0x60C14A0", VA = "0x1860C26A0")]
	public static string FormatMessage(in LogChannel channel) {
		return LogFilterParser.FormatFilter(channel.Handle);
	}
	[Token(Token = "0x60001F4")]
	[Address(RVA = "0x60C1840", Offset = "0x60C0640", VA = "0x1860C1840")]
	public static LogChannel ParseEntry(string text) {
		// Null text, or text without a tag, gets the Unity fallback channel.
		if (!HasTag(text)) {
			return FallbackChannel;
		}
		int end = text.IndexOf(Separator, StringComparison.Ordinal);
		// The names start just after the last ']' before the separator, or at index 0 when there
		// is none (-1 + 1). So "[frame 3] Unity  |>hi" yields " Unity  ", which ParseFilter trims
		// to the Unity bit.
		int start = text.LastIndexOf(']', end) + 1;
		return new LogChannel(ParsePacked(text.AsSpan(start, end - start)));
	}
	[Token(Token = "0x60001F5")]
	[Address(RVA = "0x60C27F0", Offset = "0x60C15F0", VA = "0x1860C27F0")]
	public static string FormatTag(in LogChannel channel) {
		// A channel with an empty handle is printed as the Default category instead of None.
		Builder.Clear().Append(FormatMessage(channel.Handle.IsEmpty ? DefaultChannel : channel));
		// This adds 0 to 7 spaces. "Unity" is 5 characters, so (8 - (5 + 2) % 8) % 8 = 1, giving
		// "Unity |>" of length 8. The outer % 8 adds nothing when the length already fits.
		Builder.Append(' ', (BlockSize - (Builder.Length + PrefixLength) % BlockSize) % BlockSize);
		return Builder.Append(Separator).ToString();
	}
	[Token(Token = "0x60001F6")]
	[Address(RVA = "0x60C1BB0", Offset = "0x60C09B0", VA = "0x1860C1BB0")]
	public static LogChannel ParseValue(string value) {
		return new LogChannel(ParsePacked(value.AsSpan()));
	}
	[Token(Token = "0x60001F7")]
	[Address(RVA = "0x60C1530", Offset = "0x60C0330", VA = "0x1860C1530")]
	public static ValueTuple<LogChannel, string> BuildSegment(in LogChannel channel, UnityEngine.LogType? logType, string message, LogChannel.LogFlags flags) {
		UnityEngine.LogType type = logType ?? UnityEngine.LogType.Log;
		// A null logType counts as Log. If the message already carries a tag, the channel parsed
		// from that tag replaces the one passed in, and the tag is cut off before formatting.
		return HasTag(message) ? BuildTaggedSegment(channel, type, message, flags) : BuildPlainSegment(channel, type, message, flags);
	}
	[Token(Token = "0x60001F8")]
	[Address(RVA = "0x60C1B10", Offset = "0x60C0910", VA = "0x1860C1B10")]
	private static bool HasTag(string message) {
		return message != null && message.IndexOf(Separator, StringComparison.Ordinal) >= 0;
	}
	[Token(Token = "0x60001F9")]
	[Address(RVA = "0x60C2230", Offset = "0x60C1030", VA = "0x1860C2230")]
	private static ValueTuple<LogChannel, string> BuildTaggedSegment(in LogChannel channel, UnityEngine.LogType logType, string message, LogChannel.LogFlags flags) {
		LogChannel tagged = ParseEntry(message);
		string text = message.Substring(message.IndexOf(Separator, StringComparison.Ordinal) + PrefixLength);
		return BuildPlainSegment(tagged, logType, text, flags);
	}
	[Token(Token = "0x60001FA")]
	[Address(RVA = "0x60C1A50", Offset = "0x60C0850", VA = "0x1860C1A50")]
	private static PackedValue ParsePacked(ReadOnlySpan<char> span) {
		return LogFilterParser.ParseFilter(span.ToString());
	}
	[Token(Token = "0x60001FC")]
	[Address(RVA = "0x60C1C90", Offset = "0x60C0A90", VA = "0x1860C1C90")]
	private static ValueTuple<LogChannel, string> BuildPlainSegment(in LogChannel channel, UnityEngine.LogType logType, string message, LogChannel.LogFlags flags) {
		return (channel, LogWriter.FormatLine(message, logType, channel, flags));
	}
	[Token(Token = "0x60001FD")]
	[Address(RVA = "0x60C2070", Offset = "0x60C0E70", VA = "0x1860C2070")]
	private static string FormatEntry(in PackedValue value, string message) {
		ValidatePacked(value);
		return FormatTag(new LogChannel(value)) + message;
	}
	[Token(Token = "0x60001FE")]
	[Address(RVA = "0x60C1A90", Offset = "0x60C0890", VA = "0x1860C1A90")]
	private static void ValidatePacked(in PackedValue value) {
		// Debug.Assert runs only in DEBUG builds. It checks that masking with PackedValue.All
		// changes nothing, meaning no bit lies outside that set.
		System.Diagnostics.Debug.Assert((value & PackedValue.All).Equals(value), "A log channel holds only LogCategory values.");
	}
}
