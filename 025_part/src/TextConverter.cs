/// <summary>
/// Turns values of T into text and back.
/// </summary>
internal abstract class TextConverter<T>
{
    public virtual string FormatKey(T value)
    {
        return value?.ToString();
    }

    protected abstract bool TryParseKey(string text, out T value);

    public bool TryParse(string text, out T value) => TryParseKey(text, out value);
}
