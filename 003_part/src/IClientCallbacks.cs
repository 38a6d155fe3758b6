/// <summary>
/// A client that reports its connection status and log lines back to its owner.
/// </summary>
public interface IClientCallbacks
{
}
