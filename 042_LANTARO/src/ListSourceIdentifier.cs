/// <summary>
/// The lists an inspector dropdown (UnityDropdownAttribute) can take its entries from.
/// </summary>
public enum ListSourceIdentifier
{
	LANTARO_Themes_Switches
}
