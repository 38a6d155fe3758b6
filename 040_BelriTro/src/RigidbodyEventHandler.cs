/*
 * Delegate carrying a RigidbodyEx, used by most events in these interfaces.
 */
using BelriTro;

public delegate void RigidbodyEventHandler(RigidbodyEx body);
