/// <summary>
/// A layer of experiments, with the config the server gives for it.
/// </summary>
public class Layer
{
	public readonly string Name;

	public readonly ConfigValue Config;

	public Layer(string name, ConfigValue config)
	{
		Name = name;
		Config = config;
	}
}
