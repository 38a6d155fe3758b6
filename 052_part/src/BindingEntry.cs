/// <summary>
/// One entry of an entry collection; no caller reads a member of it yet.
/// </summary>
public sealed class BindingEntry
{
}
