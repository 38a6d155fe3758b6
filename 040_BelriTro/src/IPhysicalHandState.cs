/*
 * Declares a hand's physical state: position offsets, mass, drag, pose application, pause and
 * resume control, rigidbody attach and detach, and a Touched event.
 */
using System;
using UnityEngine;

public interface IPhysicalHandState
{
	event RigidbodyEventHandler Touched;

	Vector3 LocalOffset { get; set; }

	Vector3 WorldPosition { get; }

	float Mass { get; }

	float Drag { get; set; }

	Vector3 Anchor { get; }

	Quaternion Orientation { get; }

	void ApplyPose(ValueTuple<Quaternion, Vector3> pose);

	void Resume();

	void Pause();

	void Cancel();

	void AttachRigidbody(Rigidbody rigidbody);

	void DetachRigidbody(Rigidbody rigidbody);

	void Disconnect();
}
