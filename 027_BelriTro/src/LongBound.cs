/// <summary>
/// Names both ends of the signed 64-bit range, long.MinValue and long.MaxValue.
/// </summary>
public enum LongBound : long
{
	Lo = long.MinValue,
	Hi = long.MaxValue
}
