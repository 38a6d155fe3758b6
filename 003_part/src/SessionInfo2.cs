/// <summary>
/// Model holding only a session identifier string.
/// </summary>
public class SessionInfo2 : ModelBase
{
	public readonly string SessionId;
}
