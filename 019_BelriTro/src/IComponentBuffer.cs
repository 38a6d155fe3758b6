/// <summary>
/// A service holding component queries of the object model; no members of its own.
/// </summary>
public interface IComponentBuffer
{
}
