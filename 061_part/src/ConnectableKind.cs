/// <summary>
/// What kind of node a connectable is.
/// </summary>
public enum ConnectableKind
{
}
