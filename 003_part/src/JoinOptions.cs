/// <summary>
/// Options for joining a voice channel.
/// </summary>
public class JoinOptions : OptionsBase
{
}
