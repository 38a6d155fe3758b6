/// <summary>
/// Holds three constant glyph strings that callers can reference by name.
/// </summary>
public static class IconGlyphs
{
	public const string PrimaryIcon = "\uE002";

	public const string EmojiIcon = "🟊";

	public const string SecondaryIcon = "\uE003";
}
