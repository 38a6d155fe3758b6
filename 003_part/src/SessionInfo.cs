/// <summary>
/// Identifies a session by an id that is set once through the constructor.
/// </summary>
public class SessionInfo : SessionModelBase
{
	public readonly string SessionId;

	public SessionInfo(string sessionId)
	{
		SessionId = sessionId;
	}
}
