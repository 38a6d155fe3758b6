/// <summary>
/// Base of the option sets passed with client requests.
/// </summary>
public abstract class OptionsBase
{
}
