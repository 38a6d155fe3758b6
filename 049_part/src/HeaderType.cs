public sealed partial class RecordBatch
{
	public static partial class Messages
	{
		/// <summary>
		/// The header a RecordBatch is given through its Header setter. It is kept only in memory, so
		/// it has no fields on the wire.
		/// </summary>
		public sealed class HeaderType
		{
		}
	}
}
