/// <summary>
/// A batch of room records. Only named in signatures here.
/// </summary>
public class Batch
{
}
