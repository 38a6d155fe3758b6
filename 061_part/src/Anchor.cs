using UnityEngine;

/// <summary>
/// A node's link to its parent: which slot of the parent holds which slot of the node, and where the
/// node sits. A root's anchor has no parent and gives only its placement.
/// </summary>
public struct Anchor
{
    public Connectable Parent;
    public int ParentSlotIndex;
    public int SlotIndex;
    public Vector3 Position;
    public Quaternion Rotation;

    public Anchor(Connectable parent, int parentSlotIndex, int slotIndex, Vector3 position, Quaternion rotation)
    {
        Parent = parent;
        ParentSlotIndex = parentSlotIndex;
        SlotIndex = slotIndex;
        Position = position;
        Rotation = rotation;
    }
}
