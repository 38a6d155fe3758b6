/// <summary>
/// The connection a game event came from (GameEvent.Source), also the resource of a room record
/// service. Id names the connection.
/// </summary>
public struct ConnectionInfo
{
	public long Id;

	public ConnectionInfo(long id)
	{
		Id = id;
	}
}
