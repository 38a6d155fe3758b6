/// <summary>
/// Decides who may write a synced value while it is connected to a scope.
/// </summary>
public enum AccessMode
{
    AUTHORITY,
    MASTER,
    ANYONE,
    MASTER_OR_AUTHORITY
}
