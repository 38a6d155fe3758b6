/// <summary>
/// Contract that exposes an EventBus and a listening flag, registers and unregisters IHand
/// instances, and publishes, dispatches or flushes object payloads.
/// </summary>
public interface IEventSource
{
    bool IsListening { get; }

    EventBus Bus { get; }

    void Setup();

    void Publish(object payload);

    void Dispatch(object payload);

    void Register(IHand hand);

    void Unregister(IHand hand);

    void Flush();
}
