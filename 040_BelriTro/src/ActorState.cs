/// <summary>
/// The state a rigidbody context resolves for a body.
/// </summary>
public class ActorState
{
}
