/// <summary>
/// How an exception is classified: its error code and message.
/// </summary>
public struct ErrorResult
{
	public int Code;

	public string Message;

	public ErrorResult(int code, string message)
	{
		Code = code;
		Message = message;
	}
}
