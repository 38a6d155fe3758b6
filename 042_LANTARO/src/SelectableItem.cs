/// <summary>
/// The data of an element the user picks a value with (slider, dropdown, input field).
/// </summary>
public class SelectableItem : ElementBinding
{
}
