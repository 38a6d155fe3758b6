/*
 * Declares node registries: lookup of Connectable nodes by index or Guid, id retrieval, membership
 * tests, removal and stepping. INodeLookup adds a Guid membership test.
 */
using UnityEngine;

public interface INodeLookup : INodeRegistry, System.IDisposable
{
    bool ContainsId(System.Guid id);
}

public interface INodeRegistry : System.IDisposable
{
    bool IsEmpty { get; }

    Connectable GetNodeAt(int index);

    Connectable FindNode(System.Guid id);

    bool TryGetId(Connectable node, out System.Guid id);

    bool Contains(Connectable node);

    bool Advance();

    void Remove(Connectable node);
}
