namespace BelriTro.Components
{
	/// <summary>
	/// Test enum over int, from its least to its greatest value.
	/// </summary>
	public enum IntTestEnum : int
	{
		MinValue = -2147483648,
		MaxValue = 2147483647
	}
}
