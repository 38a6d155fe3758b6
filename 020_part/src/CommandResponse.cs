/// <summary>
/// A command that reads the value of source SourceId.
/// </summary>
public class CommandResponse
{
	public long SourceId;
}
