using Unity.Entities;

public struct ParentEntityState : ISystemStateComponentData, IComponentData, IEntityBufferElement
{
	/// <summary>
	/// System-state parent link; it stays after the child is destroyed, so cleanup systems can
	/// still find the parent.
	/// </summary>
	public Entity Parent; // 0x0
    Entity IEntityBufferElement.Entity
    {
		// RVA: 0x91A1D0 Offset: 0x918FD0 VA: 0x18091A1D0 Slot: 4
        get { return Parent; }
		// RVA: 0x861600 Offset: 0x860400 VA: 0x180861600 Slot: 5
        set { Parent = value; }
    }
}
