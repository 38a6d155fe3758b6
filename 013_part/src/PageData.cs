/// <summary>
/// A page of cached room data. Only named in signatures here.
/// </summary>
public class PageData
{
}
