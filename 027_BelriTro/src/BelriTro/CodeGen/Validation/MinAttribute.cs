namespace BelriTro.CodeGen.Validation
{
	/// <summary>
	/// The least value the field may take.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class MinAttribute : System.Attribute
	{
		public readonly float Value;

		public MinAttribute(float value)
		{
			Value = value;
		}
	}
}
