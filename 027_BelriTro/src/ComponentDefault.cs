/// <summary>
/// The value a component of type T starts with; its struct's static constructor sets it.
/// </summary>
public class ComponentDefault<T> where T : struct
{
	public T value;
}
