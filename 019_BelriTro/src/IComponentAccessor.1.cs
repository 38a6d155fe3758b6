/// <summary>
/// Hands back the component the accessor stands for.
/// </summary>
public interface IComponentAccessor<T>
{
	T GetComponentBase();
}
