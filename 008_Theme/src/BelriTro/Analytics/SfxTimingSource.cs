namespace BelriTro.Analytics
{
	/// <summary>
	/// The timing of a palette root's sounds; never assigned, nothing reads it.
	/// </summary>
	public class SfxTimingSource
	{
	}
}
