/// <summary>
/// Base of the values kept in sync with a sync context; a host connects and disconnects its
/// values as a whole (ComponentListExtensions).
/// </summary>
public abstract class SyncedBehaviour
{
    /// <summary>
    /// Connects the behaviour to its sync context (true) or disconnects it (false).
    /// </summary>
    public abstract void SetConnected(bool connected);
}
