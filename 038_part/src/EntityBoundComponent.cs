/*
 * Links an entity to the ClampDataBinding that created it. Two links are equal only when they hold
 * the same entity and the very same binding instance.
 */
using Unity.Entities;
using BelriTro.CodeGen.Attributes;

/// <summary>
/// Ties one entity to the ClampDataBinding that created it.
/// </summary>
[GeneratedComponent]
public struct EntityBoundComponent : IComponent
{
    public readonly ClampDataBinding Binding;

    private readonly Entity entity;

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(null, obj)) return false;
        return obj is EntityBoundComponent other && entity.Equals(other.entity) && ReferenceEquals(Binding, other.Binding);
    }

    public override int GetHashCode()
    {
        // Hashes the entity index alone, so links sharing an entity but not a binding collide.
        // Equal links still always hash alike.
        return (int)entity.Index;
    }

    /// <summary>
    /// Internal, so only code in this assembly can create a link.
    /// </summary>
    internal EntityBoundComponent(Entity entity, ClampDataBinding binding)
    {
        this.entity = entity;
        this.Binding = binding;
    }
}
