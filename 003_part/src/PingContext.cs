using Photon.Realtime;

/// <summary>
/// The client that region pings are measured with: a realtime client of its own.
/// </summary>
public class PingContext : ConnectionProtocol
{
	public override LoadBalancingClient Client { get; } = new LoadBalancingClient();
}
