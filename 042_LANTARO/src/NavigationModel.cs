/// <summary>
/// Where the user stands in the app's navigation: the current page's state, whether the
/// navigation drawer is open, and whether other apps can be switched to.
/// </summary>
public class NavigationModel
{
	public NavigationState CurrentNavigationState { get; set; }

	public bool IsInNavigationDrawer { get; set; }

	public bool CanSwitchApps { get; set; }
}
