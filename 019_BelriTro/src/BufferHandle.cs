/// <summary>
/// The buffer service of the entity-key lookup: its replication state.
/// </summary>
public sealed class BufferHandle
{
	public ReplicationState State;
}
