// The logger and the leak tracker are [Conditional("BELRITRO_DEBUG")]: calls here are kept.
#define BELRITRO_DEBUG
using System;
using System.IO;
using System.Runtime.CompilerServices;
using BelriTro.Debugging;
using UnityEngine;
using Xunit;

public class DebuggingTests
{
	/// <summary>
	/// Channels are built from log categories; Combine, Contains and Exclude treat them as sets.
	/// </summary>
	private static readonly LogChannel RoomManager = LogChannel.FromSource(LogCategory.RoomManager);

	private static readonly LogChannel Tags = LogChannel.FromSource(LogCategory.Tags);

	[Fact]
	public void ChannelsCombineExcludeAndComeFromNames()
	{
		LogChannel both = LogChannel.Combine(RoomManager, Tags);
		Assert.True(both.Contains(RoomManager) && both.Contains(Tags));
		Assert.Equal(RoomManager, LogChannel.Exclude(both, Tags));
		Assert.Equal(LogChannel.Channel43, LogChannel.FromName("RoomManager"));
	}

	[Fact]
	public void FiltersParseAndFormatBack()
	{
		Assert.Equal("None", LogFilterParser.FormatFilter(LogFilterParser.ParseFilter("None")));
		Assert.Equal("All", LogFilterParser.FormatFilter(LogFilterParser.ParseFilter("All")));
		PackedValue two = LogFilterParser.ParseFilter("Tags, RoomManager");
		// Parsing ignores the order given; formatting writes RoomManager before Tags.
		Assert.Equal("RoomManager, Tags", LogFilterParser.FormatFilter(two));
		// Formatting and then parsing again yields the same packed value.
		Assert.Equal(two, LogFilterParser.ParseFilter(LogFilterParser.FormatFilter(two)));
	}

	[Fact]
	public void AnUnknownNameInAFilterIsSkipped()
	{
		// NoSuchCategory is dropped rather than failing the whole filter.
		Assert.Equal(Tags, LogChannel.FromName("Tags, NoSuchCategory"));
	}

	[Fact]
	public void ALineHoldsTheTagTimeAndTypeAndReadsBack()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		EngineHost.Tick();
		// Two ticks after Boot make the line show frame 2.
		EngineHost.Tick();
		var flags = LogChannel.LogFlags.ShowPstTimeNow | LogChannel.LogFlags.ShowFrame | LogChannel.LogFlags.ShowLogType;
		(LogChannel channel, string line) = RoomManager.PrepareLog(LogType.Warning, "hi", flags);

		// Expected line: a bracketed timestamp to milliseconds, the frame, the log type, then the
		// tag padded with spaces and "|>" before the message.
		Assert.Matches(@"^\[\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}\] \[frame 2\] \[Warning\] RoomManager +\|>hi$", line);
		Assert.Equal(RoomManager, channel);
		// The channel is read back from the tag in the formatted line.
		Assert.Equal(RoomManager, LogFormatter.ParseEntry(line));
	}

	[Fact]
	public void LoggerWritesToTheSinkItWasGivenAndEndsTheScopeOnDispose()
	{
		string output = Capture(() =>
		{
			Logger.SetSink(null);
			// With no sink this message is dropped and never reaches the captured output.
			Logger.Write("dropped");
			Logger.SetSink(EventSinks.DefaultSink.Instance);
			IDisposable scope = null;
			Logger.StartScope("load", ref scope, LogChannel3.BootSequence);
			Logger.Write("inside", LogChannel3.BootSequence);
			scope.Dispose();
			Logger.Write("after");
		});

		// While the scope is open, writes are indented by two spaces; after Dispose the indent is
		// gone, a write with no channel is tagged General, and the final newline leaves an empty
		// last item.
		Assert.Equal(new[] { "[BootSequence] load", "  [BootSequence] inside", "[General] after", "" }, output.Split(Environment.NewLine));
	}

	[Fact]
	public void TrackerReportsAnObjectAliveAtACheckpointAndNotOnceCollected()
	{
		DebugTracker.Reset();
		// The Version is made in a non-inlined method so that the holder array keeps its only
		// reference.
		object[] holder = TraceNewVersion();
		string held = Capture(() => DebugTracker.Checkpoint("held"));
		holder[0] = null;
		// Collect, wait for finalizers, then collect again, so the Version is gone before the
		// second checkpoint.
		GC.Collect();
		GC.WaitForPendingFinalizers();
		GC.Collect();
		string dropped = Capture(() => DebugTracker.Checkpoint("dropped"));

		Assert.Contains("1 alive, 1 new, 0 collected", held);
		// A trace records the file name of its call site.
		Assert.Contains("+ #1 System.Version at DebuggingTests.cs:", held);
		Assert.Contains("0 alive, 0 new, 1 collected", dropped);
		Assert.Contains("- #1 System.Version", dropped);
	}

	[Fact]
	public void ThreadSafeTimeFollowsTickedFrames()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		for (int i = 0; i < 3; i++)
		{
			EngineHost.Tick();
		}

		// The counter matches the ticks since Boot.
		Assert.Equal(3, ThreadSafeTimeUpdater.FrameCount);
		Assert.InRange(ThreadSafeTimeUpdater.RealtimeSinceStartup, float.Epsilon, Time.realtimeSinceStartup);
	}

	[Fact]
	public void ActionScopeSetsTheValueAndRestoresTheFirstOnDispose()
	{
		int level = 1;
		// The scope sets 5 on construction and restores the third argument, 1, on Dispose.
		using (new ActionScope<int>(value => level = value, 5, level))
		{
			Assert.Equal(5, level);
		}
		Assert.Equal(1, level);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static object[] TraceNewVersion()
	{
		var holder = new object[] { new Version(1, 0) };
		DebugTracker.Trace(holder[0]);
		return holder;
	}

	/// <summary>
	/// Redirects Console.Out to a string for the action and restores the old writer in finally,
	/// even if the action throws.
	/// </summary>
	private static string Capture(Action action)
	{
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
