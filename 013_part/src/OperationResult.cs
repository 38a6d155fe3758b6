/// <summary>
/// The result of an operation on a room record. Only named in signatures here.
/// </summary>
public class OperationResult
{
}
