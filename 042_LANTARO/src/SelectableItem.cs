/// <summary>
/// Base of the items a selectable element offers.
/// </summary>
public class SelectableItem
{
}
