/// <summary>
/// A key type that ComponentMap accepts.
/// </summary>
public interface IComponentKeyed
{
}
