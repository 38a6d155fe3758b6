/// <summary>
/// An actor an effect player fills its slots with.
/// </summary>
public class ActorBase
{
}
