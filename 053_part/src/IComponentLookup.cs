using Unity.Entities;

/// <summary>
/// Component values of type T by entity: a value store keyed by Entity.
/// </summary>
public interface IComponentLookup<T> : IValueStore<Entity, T> where T : struct
{
}
