/// <summary>
/// Observation of listeners. Only named in signatures here.
/// </summary>
public static class Observation
{
	/// <summary>
	/// Sent to a listener when it is attached or detached.
	/// </summary>
	public class ObserverMessage
	{
	}
}
