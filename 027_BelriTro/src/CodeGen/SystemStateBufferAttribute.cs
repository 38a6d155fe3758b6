/// <summary>
/// Buffer of system state the code generator leaves out.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Struct)]
public sealed class SystemStateBufferAttribute : System.Attribute
{
}
