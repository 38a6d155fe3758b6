using BelriTro;
using UnityEngine;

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

    public PausableInterpolator(BodyRef body, InterpolationSettings settings)
    {
        _body = body;
        _settings = settings;
        _bus = new EventBus();
    }

    /// <summary>
    /// True while anything, such as a registered hand, listens on the bus.
    /// </summary>
    public bool IsListening
    {
        get
        {
            return _bus.ListenerCount > 0;
        }
    }

    public EventBus Bus
    {
        get
        {
            return _bus;
        }
    }

    /// <summary>
    /// Flushes once in each frame that takes a fixed physics step.
    /// </summary>
    public void Setup()
    {
        PhysicsManager.UpdateAfterFixedUpdateRan -= Flush;
        PhysicsManager.UpdateAfterFixedUpdateRan += Flush;
    }

    /// <summary>
    /// A kinematic body is moved by its holder, not by the physics step, so it is not
    /// interpolated.
    /// </summary>
    private bool ShouldPause()
    {
        return _body.Body != null && _body.Body.isKinematic;
    }

    public void Publish(object message)
    {
        _bus.Publish(message);
    }

    public void Dispatch(object message)
    {
        _bus.Dispatch(message);
    }

    /// <summary>
    /// Delivers the published messages, then pauses or resumes as the body now needs.
    /// </summary>
    public void Flush()
    {
        _bus.Flush();
        if (ShouldPause())
        {
            Pause();
        }
        else
        {
            Resume();
        }
    }

    private void Pause()
    {
        _settings.Pause(PauseKey);
        _body.Body.interpolation = _settings.Current;
    }

    private void Resume()
    {
        _settings.Resume(PauseKey);
        if (_body.Body != null)
        {
            _body.Body.interpolation = _settings.Current;
        }
    }

    /// <summary>
    /// Unregister should mirror Register for the same hand, so a hand is not left attached to the
    /// bus.
    /// </summary>
    public void Unregister(IHand hand)
    {
        _bus.Unsubscribe(hand.OnStay);
    }

    /// <summary>
    /// The hand gets each message of the bus through OnStay.
    /// </summary>
    public void Register(IHand hand)
    {
        _bus.Subscribe(hand.OnStay);
    }
}
