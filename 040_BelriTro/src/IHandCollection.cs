/// <summary>
/// The hands a container holds.
/// </summary>
public interface IHandCollection<T>
{
}
