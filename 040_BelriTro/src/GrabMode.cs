/// <summary>
/// How a hand holds what it grabs.
/// </summary>
public enum GrabMode
{
}
