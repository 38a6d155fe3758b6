/// <summary>
/// Enum the code generator serializes.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Enum)]
public class SerializableEnumAttribute : System.Attribute
{
}
