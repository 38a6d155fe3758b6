/// <summary>
/// Marks a state host as a context that hand state is kept in.
/// </summary>
public interface Context
{
}
