/// <summary>
/// Carries a host name and a signed 16-bit port as read-only fields.
/// </summary>
public class ConnectionConfig : SessionModelBase
{
	public readonly short Port;

	public readonly string Host;
}
