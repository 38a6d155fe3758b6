using System;
using UnityEngine;

/// <summary>
/// A value type. default(LogChannel) is a valid instance whose Handle holds its own default.
/// IEquatable&lt;LogChannel&gt; lets Equals(LogChannel) compare without boxing, which
/// Equals(object) would need.
/// </summary>
public struct LogChannel : IEquatable<LogChannel>
{
    // Fields
     internal readonly PackedValue Handle;
     public static readonly LogChannel Channel01;
     public static readonly LogChannel Channel02;
     public static readonly LogChannel Channel03;
     public static readonly LogChannel Channel04;
     public static readonly LogChannel Channel05;
     public static readonly LogChannel Channel06;
     public static readonly LogChannel Channel07;
     public static readonly LogChannel Channel08;
     public static readonly LogChannel Channel09;
     public static readonly LogChannel Channel10;
     public static readonly LogChannel Channel11;
     public static readonly LogChannel Channel12;
     public static readonly LogChannel Channel13;
     public static readonly LogChannel Channel14;
     public static readonly LogChannel Channel15;
     public static readonly LogChannel Channel16;
     public static readonly LogChannel Channel17;
     public static readonly LogChannel Channel18;
     public static readonly LogChannel Channel19;
     public static readonly LogChannel Channel20;
     public static readonly LogChannel Channel21;
     public static readonly LogChannel Channel22;
     public static readonly LogChannel Channel23;
     public static readonly LogChannel Channel24;
     public static readonly LogChannel Channel25;
     public static readonly LogChannel Channel26;
     public static readonly LogChannel Channel27;
     public static readonly LogChannel Channel28;
     public static readonly LogChannel Channel29;
     public static readonly LogChannel Channel30;
     public static readonly LogChannel Channel31;
     public static readonly LogChannel Channel32;
     public static readonly LogChannel Channel33;
     public static readonly LogChannel Channel34;
     public static readonly LogChannel Channel35;
     public static readonly LogChannel Channel36;
     public static readonly LogChannel Channel37;
     public static readonly LogChannel Channel38;
     public static readonly LogChannel Channel39;
     public static readonly LogChannel Channel40;
     public static readonly LogChannel Channel41;
     public static readonly LogChannel Channel42;
     public static readonly LogChannel Channel43;
     public static readonly LogChannel Channel44;
     public static readonly LogChannel Channel45;
     public static readonly LogChannel Channel46;
     public static readonly LogChannel Channel47;
     public static readonly LogChannel Channel48;
     public static readonly LogChannel Channel49;
     public static readonly LogChannel Channel50;
     public static readonly LogChannel Channel51;
     public static readonly LogChannel Channel52;
     public static readonly LogChannel Channel53;
     public static readonly LogChannel Channel54;
     public static readonly LogChannel Channel55;
     public static readonly LogChannel Channel56;
     public static readonly LogChannel Channel57;
     public static readonly LogChannel Channel58;
     public static readonly LogChannel Channel59;
     public static readonly LogChannel Channel60;
     public static readonly LogChannel Channel61;
     public static readonly LogChannel Channel62;
     public static readonly LogChannel Channel63;
     public static readonly LogChannel Channel64;
     public static readonly LogChannel Channel65;
     public static readonly LogChannel Channel66;
     public static readonly LogChannel Channel67;
     public static readonly LogChannel Channel68;
     public static readonly LogChannel Channel69;
     public static readonly LogChannel Channel70;
     public static readonly LogChannel Channel71;
     public static readonly LogChannel Channel72;
     public static readonly LogChannel Channel73;
     public static readonly LogChannel Channel74;
     public static readonly LogChannel Channel75;
     public static readonly LogChannel Channel76;
     public static readonly LogChannel Channel77;
     public static readonly LogChannel Channel78;
     public static readonly LogChannel Channel79;
     public static readonly LogChannel Channel80;
     public static readonly LogChannel Channel81;
     public static readonly LogChannel Channel82;
     public static readonly LogChannel Channel83;
     public static readonly LogChannel Channel84;
     public static readonly LogChannel Channel85;
     public static readonly LogChannel Channel86;
     public static readonly LogChannel Channel87;
     public static readonly LogChannel Channel88;
     public static readonly LogChannel Channel89;
     public static readonly LogChannel Channel90;
     public static readonly LogChannel Channel91;
     public static readonly LogChannel Channel92;
     public static readonly LogChannel Channel93;
     public static readonly LogChannel Channel94;
     public static readonly LogChannel Channel95;
     public static readonly LogChannel Channel96;
     public static readonly LogChannel Channel97;
     public static readonly LogChannel Channel98;
     public static readonly LogChannel Channel99;
     public static readonly LogChannel Channel100;
    /// <summary>
    /// Any use compiles with an obsolete warning.
    /// </summary>
    [Obsolete]
     public static readonly LogChannel Channel101;
     /// <summary>
     /// Internal, unlike the channels around it, so only code in this assembly can name it.
     /// </summary>
     internal static readonly LogChannel Channel102;
    [Obsolete]
     public static readonly LogChannel Channel103;
     public static readonly LogChannel Channel104;

    // Methods
     internal LogChannel(PackedValue handle) : this() { }

     internal LogChannel(LogCategory category) : this() { }

     public static LogChannel FromSource(LogCategory category) { return default(LogChannel); }

     /// <summary>
     /// Operands are passed with in, meaning by read-only reference, so the callee cannot reassign
     /// the caller's values.
     /// </summary>
     public static LogChannel Combine(in LogChannel left, in LogChannel right) { return default(LogChannel); }

     public static LogChannel Exclude(in LogChannel left, in LogChannel right) { return default(LogChannel); }

     public static LogChannel Intersect(in LogChannel left, in LogChannel right) { return default(LogChannel); }

     public static LogChannel Invert(in LogChannel channel) { return default(LogChannel); }

     public static bool IsSameAs(in LogChannel first, in LogChannel second) { return default(bool); }

     public static bool IsDifferentFrom(in LogChannel first, in LogChannel second) { return default(bool); }

     public bool Equals(LogChannel other) { return default(bool); }

     public override bool Equals(object other) { return default(bool); }

     /// <summary>
     /// Must stay consistent with both Equals overloads. Channels that compare equal have to
     /// produce the same hash, or dictionary and set lookups will miss them.
     /// </summary>
     public override int GetHashCode() { return default(int); }

     public bool Contains(in LogChannel channel) { return default(bool); }

     public override string ToString() { return default(string); }

     public LoadResult GetFilter() { return default(LoadResult); }

     internal static string FormatMessage(string message, LogType logType, LogChannel channel, LogFlags flags) { return default(string); }

     public static LogChannel FromName(string name) { return default(LogChannel); }

     public string FormatPrefix(string message) { return default(string); }

     /// <summary>
     /// logType is nullable, so callers may pass null for it as well as a LogType value.
     /// </summary>
     public ValueTuple<LogChannel, string> PrepareLog(LogType? logType, string message, LogFlags flags) { return default(ValueTuple<LogChannel, string>); }

     private static PackedValue ToPackedValue(LogCategory category) { return default(PackedValue); }

     /// <summary>
     /// An explicit static constructor makes the static fields initialize at the first access to
     /// the type, not at an earlier point the runtime may choose.
     /// </summary>
     static LogChannel() { }

    // Nested Types

    [Flags]
    public enum LogFlags
    {
        /// <summary>
        /// None is zero, so a bitwise AND test can never detect it. Compare the whole value for
        /// equality instead.
        /// </summary>
        None = 0,
        /// <summary>
        /// Each named flag is a distinct power of two, so flags combine with | without overlapping.
        /// For example, ShowFrame | ShowLogType is 8 + 32 = 40.
        /// </summary>
        FormatUnityEngineDebugLogCalls = 2,
        ShowPstTimeNow = 4,
        ShowFrame = 8,
        ShowTimeSinceStartup = 16,
        ShowLogType = 32,
        ShowLogFlags = 64,
        /// <summary>
        /// All is -1, so every bit of the underlying int is set, including bits no named flag uses.
        /// A mask test against All matches any flag.
        /// </summary>
        All = -1
    }

}
