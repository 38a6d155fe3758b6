/// <summary>
/// The lists of assets the editor offers in a dropdown.
/// </summary>
public enum ListSourceIdentifier
{
	LANTARO_Themes_Switches
}
