/// <summary>
/// Marks the values a frame channel reads and writes.
/// </summary>
public interface IFrameData
{
}
