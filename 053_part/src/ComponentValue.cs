/// <summary>
/// A value handed to a keyed store's Set, boxed.
/// </summary>
public readonly struct ComponentValue
{
	public readonly object Value;

	public ComponentValue(object value)
	{
		Value = value;
	}
}
