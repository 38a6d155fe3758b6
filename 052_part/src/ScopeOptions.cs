/// <summary>
/// Options for resolving bindings of one key; no caller reads a member of it yet.
/// </summary>
public sealed class ScopeOptions
{
}
