/// <summary>
/// A queue of room records. Only named in signatures here.
/// </summary>
public class RecordQueue
{
}
