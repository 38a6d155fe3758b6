/// <summary>
/// Base of the room navigators.
/// </summary>
public abstract class NavigatorBase
{
}
