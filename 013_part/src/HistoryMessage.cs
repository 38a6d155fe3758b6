/// <summary>
/// A message of a room's history, as room queries return it. Only named in signatures here.
/// </summary>
public class HistoryMessage
{
}
