/// <summary>
/// A group of actors under one root that a container controller creates.
/// </summary>
public class ActorGroup
{
}
