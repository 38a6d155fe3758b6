/*
 * Decorates a log message with optional bracketed prefixes chosen by LogFlags: a date-time in the
 * Los Angeles zone (or the local zone), the frame number, seconds since startup, the log type and
 * the flags themselves. The channel tag from LogFormatter.FormatTag and then the message follow.
 * Each Append helper checks its own flag and writes nothing when the flag is clear, so the flags
 * decide which pieces appear but never their order. LocalTimeZone is resolved once, when the class
 * is first used.
 */
using Il2CppDummyDll;
using BelriTro.Debugging;
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

[Token(Token = "0x200004B")]
internal static class LogWriter {
	[Token(Token = "0x4000123")]
	[FieldOffset(Offset = "0xC56FE")]
	private static readonly TimeZoneInfo LocalTimeZone = GetTimeZone();
	[Token(Token = "0x6000200")]
	[Address(RVA = "0x60C5470", Offset = "0x60C4270", VA = "0x1860C5470")]
	public static string FormatLine(string message, LogType logType, in LogChannel channel, LogChannel.LogFlags flags) {
		// Messages on the Unity channel come back unchanged unless FormatUnityEngineDebugLogCalls
		// is set. Messages on any other channel are always formatted.
		if (!IsChannelEnabled(channel, flags)) {
			return message;
		}
		// With ShowFrame and ShowLogType set, a warning on RoomLoad at frame 42 becomes "[frame
		// 42] [Warning] RoomLoad      |>text".
		var builder = new StringBuilder();
		AppendTimestamp(builder, flags);
		AppendLogType(logType, flags, builder);
		AppendChannel(channel, flags, builder);
		AppendMessage(message, builder);
		return builder.ToString();
	}
	[Token(Token = "0x6000201")]
	[Address(RVA = "0x60C6300", Offset = "0x60C5100", VA = "0x1860C6300")]
	private static bool IsChannelEnabled(in LogChannel channel, LogChannel.LogFlags flags) {
		return HasFlag(flags, LogChannel.LogFlags.FormatUnityEngineDebugLogCalls) || LogChannel.IsDifferentFrom(channel, LogChannel.FromSource(LogCategory.Unity));
	}
	[Token(Token = "0x6000202")]
	[Address(RVA = "0x60C51A0", Offset = "0x60C3FA0", VA = "0x1860C51A0")]
	private static void AppendTimestamp(StringBuilder builder, LogChannel.LogFlags flags) {
		AppendDate(flags, builder);
		AppendTime(flags, builder);
	}
	[Token(Token = "0x6000203")]
	[Address(RVA = "0x60C5060", Offset = "0x60C3E60", VA = "0x1860C5060")]
	private static void AppendDate(LogChannel.LogFlags flags, StringBuilder builder) {
		if (HasFlag(flags, LogChannel.LogFlags.ShowPstTimeNow)) {
			// UtcNow is converted into LocalTimeZone, so the stamp does not depend on the
			// machine's own zone. The format uses the invariant culture.
			DateTime now = TimeZoneInfo.ConvertTime(DateTime.UtcNow, LocalTimeZone);
			builder.Append('[').Append(now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)).Append("] ");
		}
	}
	[Token(Token = "0x6000204")]
	[Address(RVA = "0x60C5BE0", Offset = "0x60C49E0", VA = "0x1860C5BE0")]
	private static void AppendTime(LogChannel.LogFlags flags, StringBuilder builder) {
		if (HasFlag(flags, LogChannel.LogFlags.ShowFrame)) {
			builder.Append("[frame ").Append(ThreadSafeTimeUpdater.FrameCount).Append("] ");
		}
		if (HasFlag(flags, LogChannel.LogFlags.ShowTimeSinceStartup)) {
			builder.Append('[').Append(ThreadSafeTimeUpdater.RealtimeSinceStartup.ToString("F3", CultureInfo.InvariantCulture)).Append("s] ");
		}
	}
	[Token(Token = "0x6000205")]
	[Address(RVA = "0x60C5360", Offset = "0x60C4160", VA = "0x1860C5360")]
	private static void AppendLogType(LogType logType, LogChannel.LogFlags flags, StringBuilder builder) {
		if (HasFlag(flags, LogChannel.LogFlags.ShowLogType)) {
			builder.Append('[').Append(logType).Append("] ");
		}
	}
	[Token(Token = "0x6000206")]
	[Address(RVA = "0x60C6220", Offset = "0x60C5020", VA = "0x1860C6220")]
	private static void AppendChannel(LogChannel channel, LogChannel.LogFlags flags, StringBuilder builder) {
		if (HasFlag(flags, LogChannel.LogFlags.ShowLogFlags)) {
			builder.Append('[').Append(flags).Append("] ");
		}
		builder.Append(LogFormatter.FormatTag(channel));
	}
	[Token(Token = "0x6000207")]
	[Address(RVA = "0x60C5030", Offset = "0x60C3E30", VA = "0x1860C5030")]
	private static void AppendMessage(string message, StringBuilder builder) {
		builder.Append(message);
	}
	[Token(Token = "0x6000208")]
	[Address(RVA = "0x60C5DD0", Offset = "0x60C4BD0", VA = "0x1860C5DD0")]
	private static TimeZoneInfo GetTimeZone() {
		try {
			// Only a missing or invalid zone falls back to the machine's local zone. Any other
			// exception escapes and makes the type initializer fail.
			return TimeZoneInfo.FindSystemTimeZoneById("America/Los_Angeles");
		}
		catch (Exception e) when (e is TimeZoneNotFoundException || e is InvalidTimeZoneException) {
			return TimeZoneInfo.Local;
		}
	}
	[Token(Token = "0x6000209")]
	[Address(RVA = "0xAFBBF0", Offset = "0xAFA9F0", VA = "0x180AFBBF0")]
	private static bool HasFlag(LogChannel.LogFlags value, LogChannel.LogFlags flag) {
		// This is true only when every bit of flag is set in value, so a zero flag always passes.
		return (value & flag) == flag;
	}
}
