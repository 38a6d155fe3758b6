/// <summary>
/// The policy state of the object model's worlds.
/// </summary>
public sealed class PolicyLookup
{
}
