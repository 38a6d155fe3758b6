namespace BelriTro.Components
{
	/// <summary>
	/// Test enum over ulong, from its least to its greatest value.
	/// </summary>
	public enum ULongTestEnum : ulong
	{
		MinValue = 0ul,
		MaxValue = 18446744073709551615ul
	}
}
