using Unity.Entities;

internal struct EntityStateData : ISystemStateComponentData, IComponentData
{
	/// <summary>
	/// System-state component, so this entity link outlives the owning entity's destruction until
	/// removed.
	/// </summary>
	public Entity Entity; // 0x0
    // RVA: 0xA1BE90 Offset: 0xA1AC90 VA: 0x180A1BE90
    public static EntityStateData FromEntity(Entity entity) { return new EntityStateData { Entity = entity }; }
}
