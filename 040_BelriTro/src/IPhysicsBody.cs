/*
 * Declares a body's contact bookkeeping, grounded status, physics reset, scoped work through a
 * disposable, rigidbody attach and detach, and a collision event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public interface IPhysicsBody
{
	event RigidbodyEventHandler CollisionOccurred;

	void ResetPhysics();

	bool IsGrounded { get; }

	IEnumerable<object> Contacts { get; }

	void AddContact(object contact);

	void RemoveContact(object contact);

	void SetContact(object contact, bool active);

	IDisposable BeginScope();

	void AttachRigidbody(Rigidbody rigidbody);

	void DetachRigidbody(Rigidbody rigidbody);
}
