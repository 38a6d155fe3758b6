/*
 * Wraps a PackedValue handle that selects one or more log categories, and builds filters from such
 * handles with set-style operations. Channels come from a LogCategory through ToPackedValue, from
 * a parsed filter name, or from combining existing channels with Combine, Exclude, Intersect and
 * Invert. Each of these returns a new value and leaves its inputs unchanged, since Handle is
 * readonly and the operands are passed by in. The static constructor fills Channel01 to Channel104
 * before any member of the type is used. Equality, hashing and Contains look only at the handle,
 * and the formatting and Error members pass the channel to LogFormatter and LogWriter to build the
 * text that reaches the Unity console.
 */
using System;
using UnityEngine;

public struct LogChannel : IEquatable<LogChannel>
{
    // Fields
     internal readonly PackedValue Handle;
     /// <summary>
     /// Each predefined channel is assigned once, in the static constructor, and cannot be
     /// reassigned afterwards. Callers can test them with Contains or merge them with Combine.
     /// </summary>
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
    [Obsolete]
     public static readonly LogChannel Channel101;
     /// <summary>
     /// Internal rather than public. The static constructor builds it from LogCategory.COUNT, which
     /// ToPackedValue maps to default(PackedValue).
     /// </summary>
     internal static readonly LogChannel Channel102;
    [Obsolete]
     public static readonly LogChannel Channel103;
     public static readonly LogChannel Channel104;

    // Methods
     internal LogChannel(PackedValue handle) : this()
     {
         // Chaining to this() zeroes the struct first, so every field is definitely assigned
         // before Handle is set.
         Handle = handle;
     }

     /// <summary>
     /// The category is turned into a handle through ToPackedValue before the PackedValue
     /// constructor runs. An out-of-range category therefore still produces a valid channel,
     /// holding default(PackedValue).
     /// </summary>
     internal LogChannel(LogCategory category) : this(ToPackedValue(category)) { }

     /// <summary>
     /// Public entry point for the internal category constructor. The static constructor uses it to
     /// build every predefined channel.
     /// </summary>
     public static LogChannel FromSource(LogCategory category)
     {
         return new LogChannel(category);
     }

     public static LogChannel Combine(in LogChannel left, in LogChannel right)
     {
         // The result holds the parts of both handles. For example, Combine(Channel02, Channel03)
         // gives one channel that Contains reports as including both.
         return new LogChannel(left.Handle | right.Handle);
     }

     public static LogChannel Exclude(in LogChannel left, in LogChannel right)
     {
         // Masks left with the complement of right, so the parts present in right are dropped from
         // left. The order of the operands matters here, unlike in Combine and Intersect.
         return new LogChannel(left.Handle & ~right.Handle);
     }

     public static LogChannel Intersect(in LogChannel left, in LogChannel right)
     {
         // Keeps only the parts that both handles share.
         return new LogChannel(left.Handle & right.Handle);
     }

     public static LogChannel Invert(in LogChannel channel)
     {
         // Complements the whole handle. Inverting a single category's channel gives a handle with
         // every other part set.
         return new LogChannel(~channel.Handle);
     }

     public static bool IsSameAs(in LogChannel first, in LogChannel second)
     {
         // Gives the same result as Equals and the == style check a caller would expect.
         // IsDifferentFrom is its exact negation.
         return first.Handle.Equals(second.Handle);
     }

     public static bool IsDifferentFrom(in LogChannel first, in LogChannel second)
     {
         return !first.Handle.Equals(second.Handle);
     }

     public bool Equals(LogChannel other)
     {
         // Two channels are equal when their handles are equal, however each channel was built.
         // Combine(a, b) and Combine(b, a) are therefore equal whenever PackedValue's Equals
         // treats them so.
         return Handle.Equals(other.Handle);
     }

     public override bool Equals(object other)
     {
         // Returns false for null and for any boxed value that is not a LogChannel. A boxed
         // LogChannel is unboxed and compared by handle.
         return other is LogChannel channel && Equals(channel);
     }

     public override int GetHashCode()
     {
         // Hashes only the handle, which keeps the result consistent with Equals for dictionary
         // and set use.
         return Handle.GetHashCode();
     }

     public bool Contains(in LogChannel channel)
     {
         // True when masking this handle with the other leaves the other unchanged, that is, when
         // every part of the other's handle is already here. Combine(a, b).Contains(a) is true,
         // while a.Contains(Combine(a, b)) needs b's parts in a as well.
         return (Handle & channel.Handle).Equals(channel.Handle);
     }

     public override string ToString()
     {
         // Text output is delegated to LogFormatter and depends only on the channel's handle.
         return LogFormatter.FormatMessage(this);
     }

     public LoadResult GetFilter()
     {
         // Wraps the raw handle in a LoadResult so callers can read the filter without the
         // LogChannel operations.
         return new LoadResult(Handle);
     }

     internal static string FormatMessage(string message, LogType logType, LogChannel channel, LogFlags flags)
     {
         // Static forwarder to LogWriter.FormatLine. The channel travels with the message, log
         // type and flags into the formatted line.
         return LogWriter.FormatLine(message, logType, channel, flags);
     }

     public static LogChannel FromName(string name)
     {
         // The name is parsed by LogFilterParser.ParseFilter, and whatever it returns is passed to
         // the matching constructor. Parsing rules and failure behaviour are therefore set there.
         return new LogChannel(LogFilterParser.ParseFilter(name));
     }

     public string FormatPrefix(string message)
     {
         // Builds the message text with this channel's prefix. Error uses it before handing the
         // text to Unity.
         return LogFormatter.FormatEntry(this, message);
     }

     public ValueTuple<LogChannel, string> PrepareLog(LogType? logType, string message, LogFlags flags)
     {
         // A null logType is passed through unchanged to LogFormatter.BuildSegment. The returned
         // tuple pairs a channel with the prepared text.
         return LogFormatter.BuildSegment(this, logType, message, flags);
     }

     private static PackedValue ToPackedValue(LogCategory category)
     {
         // All is checked first because it is mapped to PackedValue.All rather than to a single
         // index.
         if (category == LogCategory.All)
         {
             return PackedValue.All;
         }
         // Only categories from Default up to, but not including, COUNT become a single-index
         // handle via PackedValue.Of. COUNT itself, or any value outside that range, yields
         // default(PackedValue).
         return category >= LogCategory.Default && category < LogCategory.COUNT ? PackedValue.Of((int)category) : default(PackedValue);
     }

     /// <summary>
     /// An explicit static constructor makes the static fields initialize at the first access to
     /// the type, not at an earlier point the runtime may choose.
     /// Channel01 to Channel104 hold the members of LogCategory in the order it declares them.
     /// </summary>
     static LogChannel()
     {
#pragma warning disable CS0612
         // Each assignment goes through FromSource and ToPackedValue, so these channels follow the
         // same range rules as channels built at run time.
         Channel01 = FromSource(LogCategory.Default);
         Channel02 = FromSource(LogCategory.Unity);
         Channel03 = FromSource(LogCategory.Error);
         Channel04 = FromSource(LogCategory.Warning);
         Channel05 = FromSource(LogCategory.Debug);
         Channel06 = FromSource(LogCategory.PUNNetworkManager);
         Channel07 = FromSource(LogCategory.PhotonRpcs);
         Channel08 = FromSource(LogCategory.PhotonCustomProperties);
         Channel09 = FromSource(LogCategory.PhotonOwnership);
         Channel10 = FromSource(LogCategory.PhotonNetworkInstantiate);
         Channel11 = FromSource(LogCategory.PhotonCreateAndDestroy);
         Channel12 = FromSource(LogCategory.PhotonNetwork);
         Channel13 = FromSource(LogCategory.SynchronizedFields);
         Channel14 = FromSource(LogCategory.UJect);
         Channel15 = FromSource(LogCategory.RoomLoad);
         Channel16 = FromSource(LogCategory.RecNet);
         Channel17 = FromSource(LogCategory.ObjectModel);
         Channel18 = FromSource(LogCategory.Metrics);
         Channel19 = FromSource(LogCategory.RRCompilationPipeline);
         Channel20 = FromSource(LogCategory.CircuitsV2DebugLogNode);
         Channel21 = FromSource(LogCategory.CircuitsV2Reduce);
         Channel22 = FromSource(LogCategory.CircuitsV2BelriTroIntegration);
         Channel23 = FromSource(LogCategory.CircuitsV2Lifecycle);
         Channel24 = FromSource(LogCategory.CircuitsV2Visualization);
         Channel25 = FromSource(LogCategory.CircuitsV2Heat);
         Channel26 = FromSource(LogCategory.CircuitsV2Memory);
         Channel27 = FromSource(LogCategory.CircuitsV2CloudData);
         Channel28 = FromSource(LogCategory.CircuitsV2Environments);
         Channel29 = FromSource(LogCategory.CircuitsV2EventBus);
         Channel30 = FromSource(LogCategory.CircuitsV2Graph);
         Channel31 = FromSource(LogCategory.CircuitsV2Root);
         Channel32 = FromSource(LogCategory.CircuitsV2State);
         Channel33 = FromSource(LogCategory.CircuitsV2Errors);
         Channel34 = FromSource(LogCategory.RoomReset);
         Channel35 = FromSource(LogCategory.UgcWatchdog);
         Channel36 = FromSource(LogCategory.AvatarRendering);
         Channel37 = FromSource(LogCategory.HashCheck);
         Channel38 = FromSource(LogCategory.ConvexHullGeneration);
         Channel39 = FromSource(LogCategory.SpawnableToolInstantiate);
         Channel40 = FromSource(LogCategory.BufferedEventHelper);
         Channel41 = FromSource(LogCategory.BufferedEventHelperSendRecv);
         Channel42 = FromSource(LogCategory.PhotonClient);
         Channel43 = FromSource(LogCategory.RoomManager);
         Channel44 = FromSource(LogCategory.QuestManager);
         Channel45 = FromSource(LogCategory.RoomOperation);
         Channel46 = FromSource(LogCategory.BigDataTrackedObject);
         Channel47 = FromSource(LogCategory.LoadingScreen);
         Channel48 = FromSource(LogCategory.PersistenceView);
         Channel49 = FromSource(LogCategory.MakerPen);
         Channel50 = FromSource(LogCategory.Autosave);
         Channel51 = FromSource(LogCategory.Connectables);
         Channel52 = FromSource(LogCategory.PlayerLoopInjector);
         Channel53 = FromSource(LogCategory.Tags);
         Channel54 = FromSource(LogCategory.ToxMod);
         Channel55 = FromSource(LogCategory.Roles);
         Channel56 = FromSource(LogCategory.BootSequence);
         Channel57 = FromSource(LogCategory.SplitTesting);
         Channel58 = FromSource(LogCategory.LANTARO);
         Channel59 = FromSource(LogCategory.Amplitude);
         Channel60 = FromSource(LogCategory.ArtAssets);
         Channel61 = FromSource(LogCategory.GiftBox);
         Channel62 = FromSource(LogCategory.RoomPermissions);
         Channel63 = FromSource(LogCategory.NewPlayerChallenges);
         Channel64 = FromSource(LogCategory.Localization);
         Channel65 = FromSource(LogCategory.UgcLoc);
         Channel66 = FromSource(LogCategory.MCluster);
         Channel67 = FromSource(LogCategory.DebugSceneLoader);
         Channel68 = FromSource(LogCategory.Patching);
         Channel69 = FromSource(LogCategory.LogGameObjectAddComponentPatch);
         Channel70 = FromSource(LogCategory.LogTransformSetPositionPatch);
         Channel71 = FromSource(LogCategory.LogTransformSetRotationPatch);
         Channel72 = FromSource(LogCategory.LogTransformSetLocalPositionPatch);
         Channel73 = FromSource(LogCategory.LogTransformSetLocalRotationPatch);
         Channel74 = FromSource(LogCategory.LogTransformSetLocalScalePatch);
         Channel75 = FromSource(LogCategory.LogTransformSetParentPatch);
         Channel76 = FromSource(LogCategory.LogGameObjectDestroyPatch);
         Channel77 = FromSource(LogCategory.LogTaskCancelPatch);
         Channel78 = FromSource(LogCategory.LogCancellationTokenSourceDisposePatch);
         Channel79 = FromSource(LogCategory.ImageCompression);
         Channel80 = FromSource(LogCategory.AutomationTesting);
         Channel81 = FromSource(LogCategory.RRAssetDatabase);
         Channel82 = FromSource(LogCategory.Economy);
         Channel83 = FromSource(LogCategory.EconomyRRO);
         Channel84 = FromSource(LogCategory.EconomyUGC);
         Channel85 = FromSource(LogCategory.EconomyPlayer);
         Channel86 = FromSource(LogCategory.EconomyCommerce);
         Channel87 = FromSource(LogCategory.TachyonClient);
         Channel88 = FromSource(LogCategory.Platform);
         Channel89 = FromSource(LogCategory.Tools);
         Channel90 = FromSource(LogCategory.Experience);
         Channel91 = FromSource(LogCategory.BelriTroStudio);
         Channel92 = FromSource(LogCategory.Art);
         Channel93 = FromSource(LogCategory.Avatar);
         Channel94 = FromSource(LogCategory.MobileHome);
         Channel95 = FromSource(LogCategory.TrustAndSafety);
         Channel96 = FromSource(LogCategory.Maker);
         Channel97 = FromSource(LogCategory.Logic);
         Channel98 = FromSource(LogCategory.Data);
         Channel99 = FromSource(LogCategory.Lifecycle);
         Channel100 = FromSource(LogCategory.Foundation);
         Channel101 = FromSource(LogCategory.Audio);
         // COUNT fails the range check in ToPackedValue, so this channel carries
         // default(PackedValue).
         Channel102 = FromSource(LogCategory.COUNT);
         Channel103 = FromSource(LogCategory.None);
         // Takes the special branch in ToPackedValue and holds PackedValue.All.
         Channel104 = FromSource(LogCategory.All);
#pragma warning restore CS0612
     }

     /// <summary>
     /// Logs an error under this channel's prefix.
     /// </summary>
     public void Error(string message)
     {
         // Sends the prefixed text through Debug.LogError, so it reaches the Unity console with
         // error severity whatever categories this channel holds.
         Debug.LogError(FormatPrefix(message));
     }

    // Nested Types

    [Flags]
    public enum LogFlags
    {
        /// <summary>
        /// A Flags enum, so its values can be combined with |. Formatters test them as separate
        /// bits.
        /// </summary>
        None = 0,
        FormatUnityEngineDebugLogCalls = 2,
        ShowPstTimeNow = 4,
        ShowFrame = 8,
        ShowTimeSinceStartup = 16,
        ShowLogType = 32,
        ShowLogFlags = 64,
        /// <summary>
        /// Minus one sets every bit, so a test for any flag, including ones added later, finds it
        /// set.
        /// </summary>
        All = -1
    }

}
