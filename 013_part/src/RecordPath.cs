/// <summary>
/// Where a room record is kept. Only named in signatures here.
/// </summary>
public class RecordPath
{
}
