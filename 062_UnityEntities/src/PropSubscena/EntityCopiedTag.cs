namespace PropSubscena
{
    /// <summary>
    /// Tags the entities CopyEntitiesFrom copied into a world.
    /// </summary>
    public struct EntityCopiedTag : Unity.Entities.IComponentData
    {
    }
}
