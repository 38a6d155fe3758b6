using Photon.Realtime;

/// <summary>
/// Base of the clients a RealtimeConnection drives; each gives the realtime client it talks
/// through.
/// </summary>
public abstract class ConnectionProtocol
{
	public abstract LoadBalancingClient Client { get; }
}
