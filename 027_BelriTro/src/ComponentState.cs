/// <summary>
/// The state of a component.
/// </summary>
public enum ComponentState
{
}
