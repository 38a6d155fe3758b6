/// <summary>
/// Names both ends of the unsigned 16-bit range, 0 and 65535.
/// </summary>
public enum UShortBound : ushort
{
	Lo,
	Hi = 65535
}
