/*
 * Abstract base for accessors tied to one component type: a subclass supplies TargetType, and
 * Initialize stores the EntityManager and a read-only dynamic type handle for that type.
 * Initialize must run before GetChunkIndex or TryMatch, because both read the chunk change version
 * through that handle.
 */
using Unity.Collections;
using Unity.Entities;

public abstract class ComponentAccessBase : IComponentAccessor
{
    private DynamicComponentTypeHandle componentTypeHandle;

    public EntityManager EntityManager { get; private set; }

    public void Initialize(EntityManager entityManager)
    {
        EntityManager = entityManager;
        componentTypeHandle = entityManager.GetDynamicComponentTypeHandle(new ComponentType(TargetType, ComponentType.AccessMode.ReadOnly));
    }

    protected IComponentAccessor CreateAccessor() => this;

    private TypeRequirement[] RequiredTypes => new[] { new TypeRequirement(TargetType) };

    protected internal virtual TypeRequirement[] OptionalTypes => System.Array.Empty<TypeRequirement>();

    /// <summary>
    /// The entity's version and the change version of TargetType in the entity's chunk.
    /// </summary>
    public (uint, uint) GetChunkIndex(Entity entity)
    {
        return ((uint)entity.Version, EntityManager.GetChunk(entity).GetChangeVersion(componentTypeHandle));
    }

    /// <summary>
    /// Because the subtraction is unsigned, this is true whenever the two versions differ: 7 - 7
    /// gives 0 (false), while 5 - 7 wraps to a large value (true).
    /// </summary>
    public bool TryMatch(Entity entity, (uint Version, uint SafetyVersion) versions) => versions.SafetyVersion - GetChunkIndex(entity).Item2 > 0;

    protected internal abstract T GetComponent<T>(Unity.Entities.Entity entity) where T : struct, IComponent;

    public abstract System.Type TargetType { get; }

    private System.Type AccessorType => TargetType;

    public abstract int SortOrder { get; }

    private int AccessorOrder => SortOrder;
}
