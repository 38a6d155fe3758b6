namespace BelriTro.CodeGen.Attributes
{
	/// <summary>
	/// Marks a generated link component; it has no behaviour.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Struct)]
	public sealed class GeneratedComponentAttribute : System.Attribute
	{
	}
}
