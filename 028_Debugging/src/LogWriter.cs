using Il2CppDummyDll;
using System;
using System.Text;
using UnityEngine;

[Token(Token = "0x200004B")]
internal static class LogWriter {
	/// <summary>
	/// Static readonly, so it is set once per process. A later change to the system time zone does
	/// not reach this field.
	/// </summary>
	[Token(Token = "0x4000123")]
	[FieldOffset(Offset = "0xC56FE")]
	private static readonly TimeZoneInfo LocalTimeZone;
	[Token(Token = "0x6000200")]
	[Address(RVA = "0x60C5470", Offset = "0x60C4270", VA = "0x1860C5470")]
	public static string FormatLine(string message, LogType logType, in LogChannel channel, LogChannel.LogFlags flags) {
		return default(string);
	}
	[Token(Token = "0x6000201")]
	[Address(RVA = "0x60C6300", Offset = "0x60C5100", VA = "0x1860C6300")]
	private static bool IsChannelEnabled(in LogChannel channel, LogChannel.LogFlags flags) {
		return default(bool);
	}
	/// <summary>
	/// Parameters here are builder then flags, the reverse of the date, time, log type and channel
	/// helpers below.
	/// </summary>
	[Token(Token = "0x6000202")]
	[Address(RVA = "0x60C51A0", Offset = "0x60C3FA0", VA = "0x1860C51A0")]
	private static void AppendTimestamp(StringBuilder builder, LogChannel.LogFlags flags) {
	}
	[Token(Token = "0x6000203")]
	[Address(RVA = "0x60C5060", Offset = "0x60C3E60", VA = "0x1860C5060")]
	private static void AppendDate(LogChannel.LogFlags flags, StringBuilder builder) {
	}
	[Token(Token = "0x6000204")]
	[Address(RVA = "0x60C5BE0", Offset = "0x60C49E0", VA = "0x1860C5BE0")]
	private static void AppendTime(LogChannel.LogFlags flags, StringBuilder builder) {
	}
	[Token(Token = "0x6000205")]
	[Address(RVA = "0x60C5360", Offset = "0x60C4160", VA = "0x1860C5360")]
	private static void AppendLogType(LogType logType, LogChannel.LogFlags flags, StringBuilder builder) {
	}
	/// <summary>
	/// Takes LogChannel without in, unlike FormatLine and IsChannelEnabled.
	/// </summary>
	[Token(Token = "0x6000206")]
	[Address(RVA = "0x60C6220", Offset = "0x60C5020", VA = "0x1860C6220")]
	private static void AppendChannel(LogChannel channel, LogChannel.LogFlags flags, StringBuilder builder) {
	}
	[Token(Token = "0x6000207")]
	[Address(RVA = "0x60C5030", Offset = "0x60C3E30", VA = "0x1860C5030")]
	private static void AppendMessage(string message, StringBuilder builder) {
	}
	[Token(Token = "0x6000208")]
	[Address(RVA = "0x60C5DD0", Offset = "0x60C4BD0", VA = "0x1860C5DD0")]
	private static TimeZoneInfo GetTimeZone() {
		return default(TimeZoneInfo);
	}
	[Token(Token = "0x6000209")]
	[Address(RVA = "0xAFBBF0", Offset = "0xAFA9F0", VA = "0x180AFBBF0")]
	private static bool HasFlag(LogChannel.LogFlags value, LogChannel.LogFlags flag) {
		return default(bool);
	}
}
