/// <summary>
/// Tells a running pipeline to pause. Only named in signatures here.
/// </summary>
public class PauseToken
{
}
