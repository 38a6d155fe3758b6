/// <summary>
/// Base of the sources that hand out items of an ItemStore.
/// </summary>
public class ItemSource
{
}
