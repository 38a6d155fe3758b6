/// <summary>
/// Answer of one upload: the response body on success, else an error of type T.
/// </summary>
public class UploadResult<T>
{
	public readonly bool IsSuccess;

	public readonly string Body;

	public readonly T Error;

	public UploadResult(bool isSuccess, string body, T error)
	{
		IsSuccess = isSuccess;
		Body = body;
		Error = error;
	}
}
