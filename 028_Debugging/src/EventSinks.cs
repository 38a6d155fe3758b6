public static class EventSinks
{
  public interface ISinkHandler
  {
    void Handle(LogChannel channel);
  }

  public sealed class DefaultSink : ISinkHandler
  {
    /// <summary>
    /// Static readonly, so it can only be assigned in the static constructor.
    /// </summary>
    public static readonly DefaultSink Instance;

    public void Handle(LogChannel channel)
    {
    }

    static DefaultSink()
    {
    }
  }
}
