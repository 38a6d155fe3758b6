/// <summary>
/// One node of a graph with its link to its parent.
/// </summary>
public interface IConnectableNodeData
{
    Connectable Node { get; }

    Anchor Connection { get; }
}
