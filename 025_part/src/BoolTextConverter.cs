/// <summary>
/// The converter of on/off permissions.
/// </summary>
internal class BoolTextConverter : TextConverter<bool>
{
    protected override bool TryParseKey(string text, out bool value) => bool.TryParse(text, out value);
}
