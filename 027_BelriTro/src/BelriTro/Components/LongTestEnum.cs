namespace BelriTro.Components
{
	/// <summary>
	/// Test enum over long, from its least to its greatest value.
	/// </summary>
	public enum LongTestEnum : long
	{
		MinValue = -9223372036854775808,
		MaxValue = 9223372036854775807
	}
}
