public struct LoadResult
{
  private BufferSpan _span;

  /// <summary>
  /// Internal, so only this assembly can create results.
  /// </summary>
  internal LoadResult(in PackedValue value)
  {
    _span = default(BufferSpan);
  }

  public bool IsSuccess()
  {
    bool e;
    e = default(bool);
    return e;
  }

  public string Message
  {
    get
    {
      return null;
    }
  }

  public LoadResult Copy()
  {
    return default(LoadResult);
  }
}
