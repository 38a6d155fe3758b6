/// <summary>
/// Host of synced values: its InstanceId prefixes their storage keys, and they register as its
/// destroy handlers.
/// </summary>
public interface IObjectLifecycle
{
    bool IsAlive { get; }

    bool IsActive { get; }

    int InstanceId { get; }

    void RegisterDestroyHandler(SyncedBehaviour handler);

    void UnregisterDestroyHandler(SyncedBehaviour handler);
}
