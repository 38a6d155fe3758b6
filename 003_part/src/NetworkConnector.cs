using System;
using System.Threading;
using System.Threading.Tasks;
using Photon.Realtime;

/// <summary>
/// Settings of the realtime services: the server to reach (this machine unless set otherwise),
/// app ids, region, user and timeouts. Serialized, so a host sets it with JsonUtility.
/// </summary>
[Serializable]
public class NetworkConnector : IConnectionProvider
{
	public string Server = "localhost";

	public int Port;

	public string AppId;

	public string VoiceAppId;

	/// <summary>
	/// Region to connect in; empty lets the server choose.
	/// </summary>
	public string Region;

	public string UserId;

	public bool Enabled = true;

	public float TimeoutSeconds = 10f;

	public float RetrySeconds = 5f;

	public bool IsReady => Enabled && !string.IsNullOrEmpty(Server);

	public bool IsEnabled => Enabled;

	public TimeSpan RetryInterval => TimeSpan.FromSeconds(RetrySeconds);

	public TimeSpan Timeout => TimeSpan.FromSeconds(TimeoutSeconds);

	public AppSettings GetAppSettings(AuthenticationValues authValues)
	{
		return new AppSettings { AppIdRealtime = AppId, AppIdVoice = VoiceAppId, FixedRegion = Region, Server = Server, Port = Port };
	}

	public ClientMode GetConnectionState(AuthenticationValues authValues)
	{
		return IsReady && authValues != null ? ClientMode.Online : ClientMode.Offline;
	}

	public Task<AuthenticationValues> ResolveConnectOptionsAsync(CancellationToken cancellationToken)
	{
		cancellationToken.ThrowIfCancellationRequested();
		return Task.FromResult(new AuthenticationValues(string.IsNullOrEmpty(UserId) ? Guid.NewGuid().ToString() : UserId));
	}
}
