/// <summary>
/// A component an accessor can read.
/// </summary>
public interface IComponent
{
}
