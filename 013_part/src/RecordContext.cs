/// <summary>
/// A record as a session transforms and applies it. Only named in signatures here.
/// </summary>
public class RecordContext
{
}
