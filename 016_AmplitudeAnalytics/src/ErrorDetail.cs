/// <summary>
/// Immutable pair of an error code and its message.
/// </summary>
public struct ErrorDetail
{
	public readonly int Code;

	public readonly string Message;

	public ErrorDetail(int code, string message)
	{
		Code = code;
		Message = message;
	}
}
