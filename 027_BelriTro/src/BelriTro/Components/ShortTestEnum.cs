namespace BelriTro.Components
{
	/// <summary>
	/// Test enum over short, from its least to its greatest value.
	/// </summary>
	public enum ShortTestEnum : short
	{
		MinValue = -32768,
		MaxValue = 32767
	}
}
