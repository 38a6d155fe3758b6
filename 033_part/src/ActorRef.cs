/// <summary>
/// A reference to an actor, whose pose the actor simulation reads.
/// </summary>
public struct ActorRef
{
}
