using Photon.Realtime;

/// <summary>
/// A disconnect event: why the connection ended.
/// </summary>
public class DisconnectInfo
{
	public readonly DisconnectCause Cause;

	public DisconnectInfo(DisconnectCause cause)
	{
		Cause = cause;
	}
}
