/*
 * Delegate that takes a RigidbodyEx and an immediate flag that is false when omitted.
 * IHoldable.Thrown uses it.
 */
using BelriTro;

public delegate void RigidbodyEventHandler2(RigidbodyEx rigidbody, bool immediate = false);
