using Google.Protobuf;

/// <summary>
/// The saved data a room record holds for a room and subroom.
/// </summary>
public readonly struct SearchResult
{
	public readonly ByteString Data;

	public SearchResult(ByteString data)
	{
		Data = data;
	}
}
