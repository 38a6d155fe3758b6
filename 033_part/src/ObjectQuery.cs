/// <summary>
/// A query over the objects of the registry.
/// </summary>
public class ObjectQuery
{
}
