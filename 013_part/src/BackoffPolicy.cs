/// <summary>
/// How a room connection backs off between attempts. Only named in signatures here.
/// </summary>
public class BackoffPolicy
{
}
