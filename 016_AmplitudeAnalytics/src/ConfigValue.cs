/// <summary>
/// A named config, flag or experiment variant as the server gave it; Exists is false when it has none.
/// </summary>
public class ConfigValue
{
	public readonly string Name;

	public readonly string Value;

	public bool Exists => Value != null;

	public ConfigValue(string name, string value)
	{
		Name = name;
		Value = value;
	}
}
