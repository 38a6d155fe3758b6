using UnityEngine;

/// <summary>
/// The body a hand's helpers share: the rigid body attached now (none until attached) and the
/// hand it belongs to.
/// </summary>
internal sealed class BodyRef
{
	public Rigidbody Body;

	public IHand Hand;
}
