/// <summary>
/// How a target moves between distance bands; Off is the default for a newly attached target.
/// </summary>
public enum TransitionMode
{
	Off
}
