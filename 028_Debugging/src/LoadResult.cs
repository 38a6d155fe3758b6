/// <summary>
/// Wraps a packed value in a span; success means the held value is not empty, and Message formats
/// that value through LogFilterParser.
/// </summary>
public struct LoadResult
{
  private BufferSpan _span;

  internal LoadResult(in PackedValue value)
  {
    _span = new BufferSpan(value);
  }

  public bool IsSuccess()
  {
    return !_span.Value.IsEmpty;
  }

  public string Message
  {
    get
    {
      return LogFilterParser.FormatFilter(_span.Value);
    }
  }

  public LoadResult Copy()
  {
    return new LoadResult(_span.Value);
  }
}
