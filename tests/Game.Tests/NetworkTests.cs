using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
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
		await voice.InitializeAsync(pinger);
		using var navigator = new RoomNavigator(connector, pinger, voice);

		SessionInfo plaza = await navigator.JoinAsync(new SessionInfo("plaza"), null);
		bool canRejoin = navigator.CanNavigateTo(new SessionInfo("plaza"));
		await Assert.ThrowsAsync<InvalidOperationException>(() => navigator.JoinAsync(new SessionInfo(""), null));
		string afterRefusal = navigator.CurrentRoomId;
		await navigator.JoinAsync(new SessionInfo("park"), null);
		string afterMove = navigator.CurrentRoomId;
		PhotonVoiceNetwork.Instance.Client.Disconnect(DisconnectCause.DisconnectByServerLogic);
		string afterRejoin = navigator.CurrentRoomId;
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
		LocalServer.Regions.Add("far");
		try
		{
			using var pinger = new RegionPingHandler(new NetworkConnector());
			TimeSpan timeout = TimeSpan.FromSeconds(5);
			Stopwatch watch = Stopwatch.StartNew();
			IReadOnlyDictionary<string, int> pings = await pinger.GetRegionPingsAsync(timeout);
			TimeSpan took = watch.Elapsed;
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

		bool joinedUnconnected = voice.TryJoinChannel("lobby", new JoinOptions());
		bool connected = voice.TryConnectWith(new NetworkConnector().GetAppSettings(null));
		bool joined = voice.TryJoinChannel("lobby", new JoinOptions());
		voice.IsMuted = true;
		var status = new StringBuilder();
		voice.AppendStatus(status);
		voice.Client.Disconnect(DisconnectCause.DisconnectByServerLogic);
		voice.ProcessEvent(new DisconnectInfo(DisconnectCause.DisconnectByServerLogic));
		bool rejoined = voice.IsJoined && voice.Client.CurrentRoom.Name == "lobby";
		voice.Client.Disconnect();

		Assert.False(joinedUnconnected);
		Assert.True(connected && joined && rejoined);
		Assert.Contains("in lobby, muted", status.ToString());
		Assert.Equal(new[] { true, false, true, false }, statuses);
	}

	[Fact]
	public async Task LogActionAsyncPassesTheTaskThroughAndLogsItsOutcome()
	{
		var analytics = new RecordingAnalytics();
		var address = new ServerAddress("localhost", 5055);
		var failure = new InvalidOperationException("refused");

		int value = await Task.FromResult(7).LogActionAsync(analytics, "game", "join", address);
		Exception thrown = await Assert.ThrowsAsync<InvalidOperationException>(() => Task.FromException(failure).LogActionAsync(analytics, "game", "leave", address));
		int unlogged = await Task.FromResult(3).LogActionAsync(null, "game", "join", address);

		Assert.Equal(7, value);
		Assert.Same(failure, thrown);
		Assert.Equal(3, unlogged);
		Assert.Equal(new[] { "event game join localhost:5055", "exception game leave refused" }, analytics.Lines);
	}

	[Fact]
	public void InsideAPauseScopeNothingIsSentOrHandedOnAfterItBothResumeAndARefusedConnectReportsItsError()
	{
		Photon.Realtime.AppSettings settings = new NetworkConnector().GetAppSettings(null);
		using var host = new PhotonNetworkClient(new LoadBalancingClient());
		using var guest = new PhotonNetworkClient(new LoadBalancingClient());
		var atHost = new List<byte>();
		var atGuest = new List<byte>();
		host.EventReceived += data => { if (data.Code < 200) atHost.Add(data.Code); };
		guest.EventReceived += data => { if (data.Code < 200) atGuest.Add(data.Code); };
		host.Start();
		guest.Start();
		host.ConnectUsing(settings);
		guest.ConnectUsing(settings);
		host.ServerInfo.RequestJoin(null, "pause-room");
		guest.ServerInfo.RequestJoin(null, "pause-room");

		bool canSendPaused;
		string pausedStatus;
		using (host.BeginScope())
		{
			canSendPaused = host.CanSend();
			host.TryGetStatus(false, out pausedStatus);
			guest.RaiseEvent(2, new Hashtable(), null, SendOptions.SendReliable);
			host.HandleMessage(new EventData { Code = 3 });
			host.Update();
			guest.Update();
			Assert.Empty(atHost);
			Assert.Empty(atGuest);
		}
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
		refused.ConnectUsing(new NetworkConnector { Server = "game.example" }.GetAppSettings(null));
		Assert.Equal(StatusCode.ExceptionOnConnect, refused.Status);
		Assert.Contains(DisconnectCause.ServerAddressInvalid.ToString(), refused.LastError.Message);
	}

	private class RecordingAnalytics : IConnectionAnalytics
	{
		public readonly List<string> Lines = new List<string>();

		public void LogEvent(string clientName, string actionName, ServerAddress actionContext, string additionalInfo)
		{
			Lines.Add("event " + clientName + " " + actionName + " " + actionContext);
		}

		public void LogWarning(string clientName, string actionName, ServerAddress actionContext, string additionalInfo)
		{
			Lines.Add("warning " + clientName + " " + actionName);
		}

		public void LogInfo(string clientName, string actionName, ServerAddress actionContext, string additionalInfo)
		{
			Lines.Add("info " + clientName + " " + actionName);
		}

		public void LogException(string clientName, string actionName, ServerAddress actionContext, Exception exception, string additionalInfo)
		{
			Lines.Add("exception " + clientName + " " + actionName + " " + exception.Message);
		}

		public void SetUserProperty(string clientName, StatusResponse status)
		{
			Lines.Add("property " + clientName);
		}
	}
}
