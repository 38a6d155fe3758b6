public partial class ErrorCase<TErr>
{
	/// <summary>
	/// Private: only code inside ErrorCase can construct one.
	/// </summary>
	private ErrorCase(in TErr error)
	{
		Error = error;
	}
}
