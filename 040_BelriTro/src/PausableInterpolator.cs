/// <summary>
/// Pauses transform interpolation for a body and passes messages on its own event bus.
/// </summary>
internal sealed class PausableInterpolator : IEventSource
{
    /// <summary>
    /// This key identifies this class's pause request; changing it separates the pause from
    /// anything that looks it up by this key.
    /// </summary>
    private const string PauseKey = "INTERP_PAUSE";

    private readonly BodyRef _body;

    private readonly InterpolationSettings _settings;

    private readonly EventBus _bus;

    public bool IsListening
    {
        get
        {
            return default(bool);
        }
    }

    public EventBus Bus
    {
        get
        {
            return default(EventBus);
        }
    }

    public void Setup()
    {
    }

    private bool ShouldPause()
    {
        return default(bool);
    }

    public void Publish(object message)
    {
    }

    public void Dispatch(object message)
    {
    }

    public void Flush()
    {
    }

    private void Pause()
    {
    }

    private void Resume()
    {
    }

    /// <summary>
    /// Unregister should mirror Register for the same hand, so a hand is not left attached to the
    /// bus.
    /// </summary>
    public void Unregister(IHand hand)
    {
    }

    public void Register(IHand hand)
    {
    }
}
