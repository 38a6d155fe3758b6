using System.Collections.Concurrent;
using ExitGames.Client.Photon;

/// <summary>
/// First-in first-out queue of network events, safe to fill from any thread.
/// </summary>
public class EventQueue
{
    private readonly ConcurrentQueue<EventData> events = new ConcurrentQueue<EventData>();

    public int Count => events.Count;

    public void Enqueue(EventData data)
    {
        events.Enqueue(data);
    }

    public bool TryDequeue(out EventData data)
    {
        return events.TryDequeue(out data);
    }

    public void Clear()
    {
        events.Clear();
    }
}
