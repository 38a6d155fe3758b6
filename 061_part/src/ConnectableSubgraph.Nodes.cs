using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One connected group of nodes: a root, and nodes attached under it, each by one of its slots to a
/// slot of its parent.
/// </summary>
public sealed partial class ConnectableSubgraph : IConnectableSubgraph
{
    private readonly Dictionary<Connectable, NodeData> nodes = new Dictionary<Connectable, NodeData>();

    /// <summary>
    /// The nodes in the order they were attached, so each parent comes before its children.
    /// </summary>
    private readonly List<NodeData> order = new List<NodeData>();

    private NodeData root;

    public IConnectableNodeData Root => root;

    public IReadOnlyList<IConnectableNodeData> Nodes => order;

    /// <summary>
    /// Replaces the nodes with the graph's. Throws with CorruptMessage when a node is listed twice,
    /// there is not exactly one root, or a parent is not in the graph; and with
    /// DeserializeFailedMessage when the nodes still can't be connected, as when a child comes before
    /// its parent.
    /// </summary>
    public void Deserialize(IConnectableGraph graph)
    {
        if (!IsWellFormed(graph))
        {
            throw new InvalidOperationException(SubgraphMessages.CorruptMessage);
        }
        Dispose();
        foreach (IConnectableNodeData data in graph.Nodes)
        {
            Anchor link = data.Connection;
            bool connected = link.Parent == null
                ? TryAttachNode(data.Node, link.SlotIndex, link.ParentSlotIndex, link.Position, link.Rotation)
                : TryConnectNodes(link.Parent, link.ParentSlotIndex, data.Node, link.SlotIndex, link.Position, link.Rotation);
            if (!connected)
            {
                Dispose();
                throw new InvalidOperationException(SubgraphMessages.DeserializeFailedMessage);
            }
        }
    }

    private static bool IsWellFormed(IConnectableGraph graph)
    {
        var listed = new HashSet<Connectable>();
        int roots = 0;
        foreach (IConnectableNodeData data in graph.Nodes)
        {
            if (!listed.Add(data.Node))
            {
                return false;
            }
            if (data.Connection.Parent == null)
            {
                roots++;
            }
        }
        foreach (IConnectableNodeData data in graph.Nodes)
        {
            if (data.Connection.Parent != null && !listed.Contains(data.Connection.Parent))
            {
                return false;
            }
        }
        return roots == (listed.Count == 0 ? 0 : 1);
    }

    public void Dispose()
    {
        nodes.Clear();
        order.Clear();
        root = null;
    }

    public bool ContainsNode(Connectable node)
    {
        return nodes.ContainsKey(node);
    }

    /// <summary>
    /// Makes the node the root of an empty subgraph, or else attaches its slot to the root's other
    /// slot. False when the node is already in the subgraph.
    /// </summary>
    public bool TryAttachNode(Connectable node, int slotIndex, int otherSlotIndex, Vector3 position, Quaternion rotation)
    {
        if (root == null)
        {
            root = Add(node, new Anchor(null, otherSlotIndex, slotIndex, position, rotation));
            return true;
        }
        return TryConnectNodes(root.Node, otherSlotIndex, node, slotIndex, position, rotation);
    }

    /// <summary>
    /// Attaches the child's slot to the parent's slot. False when the parent is not in the subgraph
    /// or the child already is.
    /// </summary>
    public bool TryConnectNodes(Connectable parent, int parentSlotIndex, Connectable child, int childSlotIndex, Vector3 position, Quaternion rotation)
    {
        if (!nodes.TryGetValue(parent, out NodeData parentData) || nodes.ContainsKey(child))
        {
            return false;
        }
        parentData.Children.Add(Add(child, new Anchor(parent, parentSlotIndex, childSlotIndex, position, rotation)));
        return true;
    }

    private NodeData Add(Connectable node, Anchor connection)
    {
        var data = new NodeData(node, connection);
        nodes.Add(node, data);
        order.Add(data);
        return data;
    }

    /// <summary>
    /// Throws with CorruptMessage when a node of the subgraph has been destroyed.
    /// </summary>
    public void Validate()
    {
        foreach (NodeData data in order)
        {
            if (data.Node == null)
            {
                throw new InvalidOperationException(SubgraphMessages.CorruptMessage);
            }
        }
    }

    /// <summary>
    /// Removes the nodes the predicate picks, each with its descendants.
    /// </summary>
    public void RemoveWhere(Func<Connectable, bool> predicate)
    {
        foreach (NodeData data in order.ToArray())
        {
            if (nodes.ContainsKey(data.Node) && predicate(data.Node))
            {
                Remove(data);
            }
        }
    }

    private void Remove(NodeData data)
    {
        var removed = new HashSet<Connectable> { data.Node };
        CollectDescendants(data.Node, removed);
        order.RemoveAll(d => removed.Contains(d.Node));
        foreach (Connectable node in removed)
        {
            nodes.Remove(node);
        }
        if (data == root)
        {
            root = null;
        }
        else
        {
            nodes[data.Connection.Parent].Children.Remove(data);
        }
    }

    public void GetPlacement(Connectable node, out Vector3 position, out Quaternion rotation)
    {
        Anchor connection = nodes[node].Connection;
        position = connection.Position;
        rotation = connection.Rotation;
    }

    /// <summary>
    /// Null for the root and for a node not in the subgraph.
    /// </summary>
    public Connectable GetParent(Connectable node)
    {
        return nodes.TryGetValue(node, out NodeData data) ? data.Connection.Parent : null;
    }

    public void CollectDescendants(Connectable node, HashSet<Connectable> result)
    {
        if (!nodes.TryGetValue(node, out NodeData data))
        {
            return;
        }
        foreach (NodeData child in data.Children)
        {
            result.Add(child.Node);
            CollectDescendants(child.Node, result);
        }
    }

    public List<Connectable> GetAllNodes()
    {
        return order.ConvertAll(data => data.Node);
    }

    /// <summary>
    /// The node's link to its parent; false for the root and for a node not in the subgraph.
    /// </summary>
    public bool TryGetConnection(Connectable node, out Anchor connection)
    {
        if (nodes.TryGetValue(node, out NodeData data) && data != root)
        {
            connection = data.Connection;
            return true;
        }
        connection = default;
        return false;
    }

    /// <summary>
    /// Keeps the nodes the predicate accepts; each other node goes with its descendants.
    /// </summary>
    void IConnectableSubgraph.Filter(SlotPredicate predicate)
    {
        RemoveWhere(node => !predicate(nodes[node]));
    }

    private sealed class NodeData : IConnectableNodeData
    {
        public readonly List<NodeData> Children = new List<NodeData>();

        public NodeData(Connectable node, Anchor connection)
        {
            Node = node;
            Connection = connection;
        }

        public Connectable Node { get; }

        public Anchor Connection { get; }
    }
}
