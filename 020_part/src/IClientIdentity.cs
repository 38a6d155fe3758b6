/// <summary>
/// The client a room is loaded for.
/// </summary>
public interface IClientIdentity
{
}
