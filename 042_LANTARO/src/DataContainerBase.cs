/// <summary>
/// The container a navigation target is shown in (INavigationTarget.Set).
/// </summary>
public abstract class DataContainerBase
{
}
