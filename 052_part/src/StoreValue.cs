/// <summary>
/// A value read from or written to a data context, boxed.
/// </summary>
public readonly struct StoreValue
{
    public readonly object Value;

    public StoreValue(object value)
    {
        Value = value;
    }
}
