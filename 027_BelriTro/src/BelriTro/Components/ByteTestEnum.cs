namespace BelriTro.Components
{
	/// <summary>
	/// Test enum over byte, from its least to its greatest value.
	/// </summary>
	public enum ByteTestEnum : byte
	{
		MinValue = 0,
		MaxValue = 255
	}
}
