/// <summary>
/// Asks for the quality tier to be set to Level.
/// </summary>
public class OverrideRequest
{
	public QualityLevel Level;
}
