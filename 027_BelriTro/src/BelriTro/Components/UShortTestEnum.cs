namespace BelriTro.Components
{
	/// <summary>
	/// Test enum over ushort, from its least to its greatest value.
	/// </summary>
	public enum UShortTestEnum : ushort
	{
		MinValue = 0,
		MaxValue = 65535
	}
}
