/// <summary>
/// Two callout presentation choices, with or without an arrow, stored as 0 and 1.
/// </summary>
public enum CalloutStyle
{
	Arrow = 0,
	NoArrow = 1,
}
