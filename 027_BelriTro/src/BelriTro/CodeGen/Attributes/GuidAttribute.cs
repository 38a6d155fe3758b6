namespace BelriTro.CodeGen.Attributes
{
	/// <summary>
	/// The stable id of a serialized enum.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Enum | System.AttributeTargets.Struct)]
	public sealed class GuidAttribute : System.Attribute
	{
		public readonly string Value;

		public GuidAttribute(string value)
		{
			Value = value;
		}
	}
}
