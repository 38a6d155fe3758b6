/// <summary>
/// The SerializableEnum attribute under its obfuscated name.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Enum)]
public sealed class KHFBHGPLBFGAttribute : SerializableEnumAttribute
{
}
