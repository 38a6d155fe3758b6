/// <summary>
/// Component no longer written.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Struct)]
public sealed class DeprecatedAttribute : System.Attribute
{
}
