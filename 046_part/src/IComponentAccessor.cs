/// <summary>
/// Reads components of one type for entities.
/// </summary>
public interface IComponentAccessor
{
}
