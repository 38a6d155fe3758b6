/// <summary>
/// The replication state of an entity-key buffer.
/// </summary>
public struct ReplicationState
{
}
