/// <summary>
/// The easing curves a tween can follow.
/// </summary>
public static class Easing
{
	public enum Ease
	{
		Linear
	}
}
