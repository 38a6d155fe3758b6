/// <summary>
/// An optional setting of the dynamic elements; the code names no value of it.
/// </summary>
public enum CaretIndex
{
}
