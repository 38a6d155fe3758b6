/*
 * Declares contracts for nodes that connect through numbered slots, and for an internal subgraph
 * that holds those nodes. A node reports each slot's position and color and decides whether a slot
 * may join another node's slot. It also gets callbacks when its parent, children, connections or
 * root change. The subgraph links, queries and prunes nodes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

public interface IConnectable
{
    Connectable Node { get; }

    Transform NodeTransform { get; }

    GameObject NodeObject { get; }

    string DisplayName { get; }

    Guid ConnectableId { get; }

    int SlotCount { get; }

    ConnectableKind Kind { get; }

    bool IsConnected { get; }

    Vector3 GetConnectionSlotLocalPosition(int slotIndex);

    Vector3 GetConnectionSlotPosition(int slotIndex);

    Color GetConnectionSlotColor(int slotIndex);

    /// <summary>
    /// Takes a slot index on both sides, so the answer can differ for each pair of slots.
    /// </summary>
    bool CanConnectTo(int slotIndex, Connectable other, int otherSlotIndex);

    void ParentChanged(int slotIndex, Connectable parent, int parentSlotIndex, Vector3 localPosition, Quaternion localRotation);

    void ChildAdded(int slotIndex, Connectable child, int childSlotIndex, Vector3 position, Quaternion rotation);

    void ChildRemoved(int slotIndex, Connectable child, int childSlotIndex);

    void ConnectionModified(int slotIndex, Connectable other, int otherSlotIndex, Vector3 position, Quaternion rotation);

    void RootChanged(Connectable oldRoot, Connectable newRoot);
}

internal interface IConnectableSubgraph
{
    void Deserialize(IConnectableGraph graph);

    void Dispose();

    bool ContainsNode(Connectable node);

    bool TryAttachNode(Connectable node, int slotIndex, int otherSlotIndex, Vector3 position, Quaternion rotation);

    bool TryConnectNodes(Connectable parent, int parentSlotIndex, Connectable child, int childSlotIndex, Vector3 position, Quaternion rotation);

    void Validate();

    void RemoveWhere(Func<Connectable, bool> predicate);

    void GetPlacement(Connectable node, out Vector3 position, out Quaternion rotation);

    Connectable GetParent(Connectable node);

    /// <summary>
    /// Adds to a set the caller supplies instead of returning a new collection, so a node reached
    /// twice is stored once.
    /// </summary>
    void CollectDescendants(Connectable node, HashSet<Connectable> result);

    List<Connectable> GetAllNodes();

    bool TryGetConnection(Connectable node, out Anchor connection);

    IConnectableNodeData Root { get; }

    void Filter(SlotPredicate predicate);
}

/// <summary>
/// OptionalAttribute on the nullable position and rotation lets C# callers leave them out, and they
/// then arrive as null.
/// </summary>
public delegate void ConnectionChangedHandler(Connectable source, int sourceSlotIndex, Connectable other, int otherSlotIndex, [Optional] Vector3? position, [Optional] Quaternion? rotation);

/// <summary>
/// Takes one node's data and returns whether it passes. Filter takes it as its argument.
/// </summary>
internal delegate bool SlotPredicate(IConnectableNodeData node);
