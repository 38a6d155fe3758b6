/// <summary>
/// A position on an agent's path.
/// </summary>
public interface IPosition
{
}
