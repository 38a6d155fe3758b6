/// <summary>
/// An error: its code, message, and the source whose read failed.
/// </summary>
public class ErrorInfo
{
	public int Code;

	public string Message;

	public long SourceId;
}
