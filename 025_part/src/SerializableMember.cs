/// <summary>
/// A permission of the catalog, with the text form of its value.
/// </summary>
internal class SerializableMember
{
    public readonly RoomPermission Permission;

    private readonly System.Func<object, string> format;

    private readonly ParseHandler parse;

    /// <summary>
    /// A delegate type is declared here because Func can't have an out parameter.
    /// </summary>
    private delegate bool ParseHandler(string text, out object value);

    private SerializableMember(RoomPermission permission, System.Func<object, string> format, ParseHandler parse)
    {
        Permission = permission;
        this.format = format;
        this.parse = parse;
    }

    public static SerializableMember Of<T>(RoomPermission permission, TextConverter<T> converter)
    {
        // Both lambdas pass values through object. Format casts back to T, so a value of another
        // type throws. The parser returns the converter's result and hands out whatever value the
        // converter gave, even when parsing fails.
        return new SerializableMember(permission, value => converter.FormatKey((T)value), (string text, out object value) =>
        {
            bool parsed = converter.TryParse(text, out T typed);
            value = typed;
            return parsed;
        });
    }

    public string Format(object value) => format(value);

    public bool TryParse(string text, out object value) => parse(text, out value);
}
