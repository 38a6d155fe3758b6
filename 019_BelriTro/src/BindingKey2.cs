/// <summary>
/// A binding key by component type, before it is resolved to a BindingKey.
/// </summary>
public readonly struct BindingKey2
{
	public readonly System.Type Type;

	public BindingKey2(System.Type type)
	{
		Type = type;
	}
}
