/// <summary>
/// How a hover highlight is drawn; a value type, so a renderer may take none.
/// </summary>
public struct HoverStyle
{
}
