/// <summary>
/// Declares a single handler operation that acts on a session state.
/// </summary>
public interface ICommandHandler
{
    void Handle(SessionState state);
}
