namespace BelriTro.Components
{
	/// <summary>
	/// Test enum over uint, from its least to its greatest value.
	/// </summary>
	public enum UIntTestEnum : uint
	{
		MinValue = 0u,
		MaxValue = 4294967295u
	}
}
