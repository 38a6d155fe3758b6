/// <summary>
/// Whether a client connects to the realtime service or stays offline.
/// </summary>
public enum ClientMode
{
	Online,
	Offline
}
