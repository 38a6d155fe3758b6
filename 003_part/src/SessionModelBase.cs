/// <summary>
/// Base of the data models (sessions, room states, status responses, connection settings).
/// </summary>
public abstract class SessionModelBase
{
}
