/// <summary>
/// A value that may stand for several differing values at once (a multi-selection).
/// </summary>
public struct OverlappedValue<T>
{
	public T Value;
}
