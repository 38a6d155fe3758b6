/// <summary>
/// Byte-sized codes for a pending operation, where zero means None.
/// </summary>
internal enum PendingOperation : byte
{
	None = 0,
	Remove = 1,
	Reinsert = 2,
	NextUpdateChanged = 3
}
