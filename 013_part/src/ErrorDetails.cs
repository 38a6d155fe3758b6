/// <summary>
/// One classified error: the exception's type name, its error code and message.
/// </summary>
public struct ErrorDetails
{
	public string Kind;

	public int Code;

	public string Message;

	public ErrorDetails(string kind, int code, string message)
	{
		Kind = kind;
		Code = code;
		Message = message;
	}
}
