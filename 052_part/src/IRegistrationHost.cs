/// <summary>
/// Common base of the registrars and entry collections.
/// </summary>
public interface IRegistrationHost
{
}
