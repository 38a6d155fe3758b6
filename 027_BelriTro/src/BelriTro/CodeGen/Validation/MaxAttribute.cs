namespace BelriTro.CodeGen.Validation
{
	/// <summary>
	/// The greatest value the field may take.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class MaxAttribute : System.Attribute
	{
		public readonly float Value;

		public MaxAttribute(float value)
		{
			Value = value;
		}
	}
}
