using Unity.Collections;
using Unity.Entities;

/// <summary>
/// Base for typed component lookups; Initialize must be called before EntityManager is used, since
/// nothing else sets it.
/// </summary>
public abstract class ComponentAccessBase : IComponentAccessor
{
    private DynamicComponentTypeHandle componentTypeHandle;

    public EntityManager EntityManager { get; private set; }

    public void Initialize(EntityManager entityManager)
    {
        EntityManager = entityManager;
    }

    protected IComponentAccessor CreateAccessor() => null;

    private TypeRequirement[] RequiredTypes => null;

    protected internal virtual TypeRequirement[] OptionalTypes => null;

    /// <summary>
    /// Returns (0, 0) for every entity, so TryMatch compares SafetyVersion against zero.
    /// </summary>
    public (uint, uint) GetChunkIndex(Entity entity)
    {
        return default;
    }

    /// <summary>
    /// Unsigned subtraction wraps, so any SafetyVersion different from the second value of
    /// GetChunkIndex yields true; only equal values give false.
    /// </summary>
    public bool TryMatch(Entity entity, (uint Version, uint SafetyVersion) versions) => versions.SafetyVersion - GetChunkIndex(entity).Item2 > 0;

    protected internal abstract T GetComponent<T>(Unity.Entities.Entity entity) where T : struct, IComponent;

    public abstract System.Type TargetType { get; }

    private System.Type AccessorType => TargetType;

    public abstract int SortOrder { get; }

    private int AccessorOrder => SortOrder;
}
