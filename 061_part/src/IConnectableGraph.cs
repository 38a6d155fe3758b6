using System.Collections.Generic;

/// <summary>
/// A graph as a subgraph is deserialized from: its nodes, each parent before its children.
/// </summary>
public interface IConnectableGraph
{
    IReadOnlyList<IConnectableNodeData> Nodes { get; }
}
