/// <summary>
/// A request for an operation on a room record. Only named in signatures here.
/// </summary>
public class OperationRequest
{
}
