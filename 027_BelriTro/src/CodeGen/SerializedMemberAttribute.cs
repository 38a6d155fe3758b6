/// <summary>
/// Field the code generator serializes.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Field)]
public class SerializedMemberAttribute : System.Attribute
{
}
