/// <summary>
/// The style a card is shown in.
/// </summary>
public enum CardStyle
{
}
