using Unity.Entities;
using System;

/// <summary>
/// System-state buffer element, so its entries remain after the entity is destroyed until they are
/// removed explicitly.
/// </summary>
public struct EntityBufferElement2 : ISystemStateBufferElementData, IBufferElementData, IEquatable<EntityBufferElement2>, IEntityBufferElement
{
	public Entity Entity; // 0x0
    /// <summary>
    /// Explicit interface property so generic code can read and write the entity without knowing
    /// this type.
    /// </summary>
    Entity IEntityBufferElement.Entity
    {
		// RVA: 0x91A1D0 Offset: 0x918FD0 VA: 0x18091A1D0 Slot: 5
        get { return Entity; }
		// RVA: 0x861600 Offset: 0x860400 VA: 0x180861600 Slot: 6
        set { Entity = value; }
    }
    // RVA: 0x861600 Offset: 0x860400 VA: 0x180861600
    public EntityBufferElement2(Entity entity) { Entity = entity; }
    // RVA: 0x6B83110 Offset: 0x6B81F10 VA: 0x186B83110 Slot: 4
    public bool Equals(EntityBufferElement2 other) { return Entity == other.Entity; }
    // RVA: 0xA1BE90 Offset: 0xA1AC90 VA: 0x180A1BE90
    public static EntityBufferElement2 FromEntity(Entity entity) { return new EntityBufferElement2(entity); }
}
