/*
 * Exercises the networking layer against a local server. It covers room navigation with the region
 * pinger and voice connector, and region pings that only reach this machine. It also covers the
 * voice client's connect, join, status and rejoin, logging of task outcomes to an analytics
 * receiver, and a client pause scope that holds events both ways until it ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Amplitude;
using AmplitudeAnalytics;
using ExitGames.Client.Photon;
using Photon.Realtime;
using Photon.Voice.PUN;
using Xunit;

public class NetworkTests
{
	[Fact]
	public async Task JoiningARoomMakesItCurrentLeavingClearsItAndARefusedRoomIsNotJoined()
	{
		var connector = new NetworkConnector();
		using var pinger = new RegionPingHandler(connector);
		using var voice = new VoiceConnector(connector);
		// Voice is initialized with the pinger before the navigator is built from all three.
		await voice.InitializeAsync(pinger);
		using var navigator = new RoomNavigator(connector, pinger, voice);

		SessionInfo plaza = await navigator.JoinAsync(new SessionInfo("plaza"), null);
		// Joining the room that is already current is not allowed.
		bool canRejoin = navigator.CanNavigateTo(new SessionInfo("plaza"));
		// An empty session id throws, and the current room stays plaza.
		await Assert.ThrowsAsync<InvalidOperationException>(() => navigator.JoinAsync(new SessionInfo(""), null));
		string afterRefusal = navigator.CurrentRoomId;
		await navigator.JoinAsync(new SessionInfo("park"), null);
		string afterMove = navigator.CurrentRoomId;
		// A server-side voice drop must not change the current room.
		PhotonVoiceNetwork.Instance.Client.Disconnect(DisconnectCause.DisconnectByServerLogic);
		string afterRejoin = navigator.CurrentRoomId;
		// Leaving clears both the room and its id.
		await navigator.LeaveAsync();

		Assert.Equal("plaza", plaza.SessionId);
		Assert.False(canRejoin);
		Assert.Equal("plaza", afterRefusal);
		Assert.Equal("park", afterMove);
		Assert.Equal("park", afterRejoin);
		Assert.Null(navigator.CurrentRoom);
		Assert.Null(navigator.CurrentRoomId);
	}

	[Fact]
	public async Task RegionPingsComeBackForEachRegionWithinTheTimeoutOnlyThisMachineIsReachedAndADisabledConnectorRefuses()
	{
		// The region list is shared, so the added region is removed in finally to restore it for
		// other tests.
		LocalServer.Regions.Add("far");
		try
		{
			using var pinger = new RegionPingHandler(new NetworkConnector());
			TimeSpan timeout = TimeSpan.FromSeconds(5);
			Stopwatch watch = Stopwatch.StartNew();
			// Both regions, local and far, must answer with pings between 0 and the 5000 ms
			// timeout, and the whole call must take less than the timeout.
			IReadOnlyDictionary<string, int> pings = await pinger.GetRegionPingsAsync(timeout);
			TimeSpan took = watch.Elapsed;
			// A connector aimed at another server, or a disabled one, throws
			// InvalidOperationException instead of pinging.
			using var elsewhere = new RegionPingHandler(new NetworkConnector { Server = "game.example" });
			using var disabled = new RegionPingHandler(new NetworkConnector { Enabled = false });

			Assert.Equal(new[] { "far", "local" }, pings.Keys.OrderBy(code => code));
			Assert.All(pings.Values, ping => Assert.InRange(ping, 0, (int)timeout.TotalMilliseconds));
			Assert.True(took < timeout);
			await Assert.ThrowsAsync<InvalidOperationException>(() => elsewhere.GetRegionPingsAsync(timeout));
			await Assert.ThrowsAsync<InvalidOperationException>(() => disabled.GetRegionPingsAsync(timeout));
		}
		finally
		{
			LocalServer.Regions.Remove("far");
		}
	}

	[Fact]
	public void VoiceConnectsJoinsAChannelReportsItsStatusAndRejoinsAfterADrop()
	{
		var voice = new VoiceConnector.VoiceClient();
		var statuses = new List<bool>();
		voice.ConnectionStatusChanged += statuses.Add;

		// Joining before connecting fails.
		bool joinedUnconnected = voice.TryJoinChannel("lobby", new JoinOptions());
		bool connected = voice.TryConnectWith(new NetworkConnector().GetAppSettings(null));
		bool joined = voice.TryJoinChannel("lobby", new JoinOptions());
		voice.IsMuted = true;
		var status = new StringBuilder();
		voice.AppendStatus(status);
		voice.Client.Disconnect(DisconnectCause.DisconnectByServerLogic);
		// Handing the drop to ProcessEvent makes the client reconnect and rejoin its last channel,
		// lobby.
		voice.ProcessEvent(new DisconnectInfo(DisconnectCause.DisconnectByServerLogic));
		bool rejoined = voice.IsJoined && voice.Client.CurrentRoom.Name == "lobby";
		voice.Client.Disconnect();

		Assert.False(joinedUnconnected);
		Assert.True(connected && joined && rejoined);
		Assert.Contains("in lobby, muted", status.ToString());
		// Status events follow connect, drop, reconnect and final disconnect: true, false, true,
		// false.
		Assert.Equal(new[] { true, false, true, false }, statuses);
	}

	[Fact]
	public async Task LogActionAsyncPassesTheTaskThroughAndLogsItsOutcomeToTheAnalyticsReceiver()
	{
		using var receiver = new LocalAnalyticsReceiver();
		var analytics = new AnalyticsClient(new AmplitudeAnalyticsClient.Settings { apiKey = "key", serverUrl = receiver.Url });
		var address = new ServerAddress("localhost", 5055);
		var failure = new InvalidOperationException("refused");

		// LogActionAsync returns the task's value unchanged and logs a join event.
		int value = await Task.FromResult(7).LogActionAsync(analytics, "game", "join", address);
		// A failed task rethrows the same exception object, and its message is logged as the
		// error.
		Exception thrown = await Assert.ThrowsAsync<InvalidOperationException>(() => Task.FromException(failure).LogActionAsync(analytics, "game", "leave", address));
		// With a null client nothing is logged, so only two events arrive.
		int unlogged = await Task.FromResult(3).LogActionAsync(null, "game", "join", address);
		// Flush sends buffered events before the receiver's list is read.
		analytics.Flush();

		Assert.Equal(7, value);
		Assert.Same(failure, thrown);
		Assert.Equal(3, unlogged);
		Assert.Equal(new[] { "join", "leave" }, receiver.Events.Select(e => e.GetProperty("event_type").GetString()));
		JsonElement join = receiver.Events[0].GetProperty("event_properties");
		Assert.Equal("game", join.GetProperty("client").GetString());
		Assert.Equal("localhost:5055", join.GetProperty("server").GetString());
		Assert.Equal("refused", receiver.Events[1].GetProperty("event_properties").GetProperty("error").GetString());
	}

	[Fact]
	public void InsideAPauseScopeNothingIsSentOrHandedOnAfterItBothResumeAndARefusedConnectReportsItsError()
	{
		Photon.Realtime.AppSettings settings = new NetworkConnector().GetAppSettings(null);
		using var host = new PhotonNetworkClient(new LoadBalancingClient());
		using var guest = new PhotonNetworkClient(new LoadBalancingClient());
		var atHost = new List<byte>();
		var atGuest = new List<byte>();
		// Codes of 200 and above are skipped, so only events 2 and 3 are collected.
		host.EventReceived += data => { if (data.Code < 200) atHost.Add(data.Code); };
		guest.EventReceived += data => { if (data.Code < 200) atGuest.Add(data.Code); };
		host.Start();
		guest.Start();
		host.ConnectUsing(settings);
		guest.ConnectUsing(settings);
		// Both clients join the same room, giving PlayerCount 2.
		host.ServerInfo.RequestJoin(null, "pause-room");
		guest.ServerInfo.RequestJoin(null, "pause-room");

		bool canSendPaused;
		string pausedStatus;
		// While the host's scope is open, the host cannot send and reports a paused status.
		// Neither side's handler gets an event, even after Update.
		using (host.BeginScope())
		{
			canSendPaused = host.CanSend();
			host.TryGetStatus(false, out pausedStatus);
			guest.RaiseEvent(2, new Hashtable(), null, SendOptions.SendReliable);
			// Event 3 is handed to the host while paused, and after the scope it shows up at the
			// guest.
			host.HandleMessage(new EventData { Code = 3 });
			host.Update();
			guest.Update();
			Assert.Empty(atHost);
			Assert.Empty(atGuest);
		}
		// Disposing the scope resumes the host, and the next Update delivers what was held.
		bool canSendAfter = host.CanSend();
		host.Update();
		guest.Update();

		Assert.False(canSendPaused);
		Assert.Equal("online (paused)", pausedStatus);
		Assert.True(canSendAfter);
		Assert.Equal(new byte[] { 2 }, atHost);
		Assert.Equal(new byte[] { 3 }, atGuest);
		Assert.Equal(2, host.PlayerCount);

		using var refused = new PhotonNetworkClient(new LoadBalancingClient());
		// Connecting to another server fails at once, with status ExceptionOnConnect and an error
		// naming ServerAddressInvalid.
		refused.ConnectUsing(new NetworkConnector { Server = "game.example" }.GetAppSettings(null));
		Assert.Equal(StatusCode.ExceptionOnConnect, refused.Status);
		Assert.Contains(DisconnectCause.ServerAddressInvalid.ToString(), refused.LastError.Message);
	}
}
