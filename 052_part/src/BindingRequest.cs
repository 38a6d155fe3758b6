/// <summary>
/// A request for bindings, handed to registrars and entry collections; no caller reads a member of it yet.
/// </summary>
public sealed class BindingRequest
{
}
