/// <summary>
/// The state of the current page: whether it is the root of its app, and whether leaving the app
/// is offered from it.
/// </summary>
public class NavigationState
{
	public bool IsRootPage { get; set; }

	public bool DisableLeaveTheAppOption { get; set; }
}
