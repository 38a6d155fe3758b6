/// <summary>
/// The SerializableComponent attribute under its obfuscated name.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Struct)]
public sealed class MMEJFHPOCLOAttribute : SerializableComponentAttribute
{
}
