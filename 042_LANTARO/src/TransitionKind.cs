/// <summary>
/// Transition choices of none, slide in and slide out, numbered zero through two.
/// </summary>
public enum TransitionKind
{
	NONE = 0,
	SLIDE_IN = 1,
	SLIDE_OUT = 2,
}
