/// <summary>
/// Component kept for reading old saves.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Struct)]
public sealed class LegacySerializationAttribute : System.Attribute
{
}
