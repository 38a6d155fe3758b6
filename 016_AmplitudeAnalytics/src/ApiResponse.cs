/// <summary>
/// What a client call came to: success, or the error the upload gave.
/// </summary>
public struct ApiResponse
{
	public readonly bool IsSuccess;

	public readonly ErrorDetail Error;

	public ApiResponse(bool isSuccess, ErrorDetail error)
	{
		IsSuccess = isSuccess;
		Error = error;
	}
}
