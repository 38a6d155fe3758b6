/// <summary>
/// Component the code generator serializes.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Struct)]
public class SerializableComponentAttribute : System.Attribute
{
}
