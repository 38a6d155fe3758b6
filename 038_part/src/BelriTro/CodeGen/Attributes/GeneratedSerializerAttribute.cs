namespace BelriTro.CodeGen.Attributes
{
	/// <summary>
	/// Marks a generated serializer of a component; it has no behaviour.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public sealed class GeneratedSerializerAttribute : System.Attribute
	{
	}
}
