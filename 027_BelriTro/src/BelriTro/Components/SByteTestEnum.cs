namespace BelriTro.Components
{
	/// <summary>
	/// Test enum over sbyte, from its least to its greatest value.
	/// </summary>
	public enum SByteTestEnum : sbyte
	{
		MinValue = -128,
		MaxValue = 127
	}
}
