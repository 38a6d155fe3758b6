/// <summary>
/// A buffer of room records. Only named in signatures here.
/// </summary>
public class RecordBuffer
{
}
