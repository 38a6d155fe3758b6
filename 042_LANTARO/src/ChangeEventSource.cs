/// <summary>
/// An event without arguments that tells of a change.
/// </summary>
public class ChangeEventSource : SimpleEvent
{
}
