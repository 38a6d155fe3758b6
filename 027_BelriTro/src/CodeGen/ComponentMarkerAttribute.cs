/// <summary>
/// Marks a struct as a component of the object model for the code generator.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Struct | System.AttributeTargets.Class)]
public sealed class ComponentMarkerAttribute : System.Attribute
{
}
