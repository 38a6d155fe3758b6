/// <summary>
/// Who may broadcast in an event; the code names no value of it.
/// </summary>
public enum BroadcastPermissionMode
{
}
