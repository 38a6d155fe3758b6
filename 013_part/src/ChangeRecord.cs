/// <summary>
/// One change to a room record. Only named in signatures here.
/// </summary>
public class ChangeRecord
{
}
