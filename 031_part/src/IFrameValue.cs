/// <summary>
/// A versioned handle of a snapshot frame (index and version) of type T.
/// </summary>
public interface IFrameValue<T> where T : struct
{
}
