/// <summary>
/// The context of a session query. Only named in signatures here.
/// </summary>
public class QueryContext
{
}
