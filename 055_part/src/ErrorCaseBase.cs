/// <summary>
/// Common base of the error cases, whatever the error type.
/// </summary>
public abstract class ErrorCaseBase
{
}
