/// <summary>
/// Host and port of the server a connection reaches; analytics entries name it as their context.
/// </summary>
public class ServerAddress
{
	public readonly string Host;

	public readonly int Port;

	public ServerAddress(string host, int port)
	{
		Host = host;
		Port = port;
	}

	public override string ToString()
	{
		return Port > 0 ? Host + ":" + Port : Host;
	}
}
