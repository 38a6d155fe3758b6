namespace BelriTro.CodeGen.Attributes
{
	/// <summary>
	/// Marks a generated binding of a component's fields; it has no behaviour.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public sealed class GeneratedBindingAttribute : System.Attribute
	{
	}
}
