/*
 * Declares everything a hand exposes: its Unity rigidbody and transforms, grip and pose settings,
 * status flags for holding, grabbing and touching, motion and force commands, attachment and
 * contact bookkeeping, and events raised with a RigidbodyEx. Members such as LocalOffset,
 * ApplyPose, Pause and AddContact match IPhysicalHandState and IPhysicsBody signature for
 * signature, yet IHand inherits neither, so a type implementing both can serve them with one
 * member.
 */
using System;
using System.Collections.Generic;
using BelriTro;
using UnityEngine;

public interface IHand : IDisposable
{
	Rigidbody Body { get; }

	RigidbodyEx ExtendedBody { get; }

	GameObject HandObject { get; }

	Transform HandTransform { get; }

	IEnumerable<object> Attachments { get; }

	/// <summary>
	/// Partner can be set from outside, while Parent and Neighbors are read-only to callers.
	/// </summary>
	IHand Partner { get; set; }

	IReadOnlyList<IHand> Neighbors { get; }

	IHand Parent { get; }

	bool IsHeld { get; }

	bool IsGrabbing { get; }

	bool IsTouching { get; }

	IVectorCursor Grip { get; set; }

	IMotionDriver CurrentState { get; set; }

	float GripStrength { get; set; }

	Vector3 GripOffset { get; set; }

	Vector3 LastPosition { get; set; }

	Vector3 Velocity { get; set; }

	Vector3 AngularVelocity { get; set; }

	bool IsLocal { get; }

	bool IsRemote { get; }

	bool CanGrab { get; }

	bool IsSliding { get; }

	Vector3 TargetPosition { get; }

	Vector3 TargetVelocity { get; }

	Vector3 LocalOffset { get; set; }

	Vector3 WorldPosition { get; }

	float Mass { get; }

	float Drag { get; set; }

	Vector3 Anchor { get; }

	Quaternion Orientation { get; }

	/// <summary>
	/// The tuple lists rotation before position, the reverse of the parameter order in SetTransform
	/// and SetTargetTransform.
	/// </summary>
	void ApplyPose(ValueTuple<Quaternion, Vector3> pose);

	float Weight { get; set; }

	float Radius { get; set; }

	bool AllowSnap { get; set; }

	GrabMode Pose { get; set; }

	bool IsGroundedState { get; }

	Transform PalmTransform { get; }

	Transform TipTransform { get; }

	Vector3 Pivot { get; set; }

	float Threshold { get; set; }

	float Damping { get; set; }

	Quaternion Alignment { get; set; }

	Vector3 Force { get; set; }

	Quaternion TargetOrientation { get; set; }

	RigidbodyConstraints Constraints { get; set; }

	bool IsKinematic { get; set; }

	CollisionDetectionMode DetectionMode { get; set; }

	bool IsAttached { get; }

	void EndGrab();

	void EndUse();

	void Drop();

	void ClearHeldState();

	void Refresh();

	event RigidbodyEventHandler GrabStarted;

	event RigidbodyEventHandler GrabEnded;

	event RigidbodyEventHandler2 GripChanged;

	void Attach(IHand other, bool force = false);

	event RigidbodyEventHandler Released;

	/// <summary>
	/// Attachments are untyped; this method, RemoveAttachment, LinkTo and NotifyDropped all take a
	/// plain object.
	/// </summary>
	void AddAttachment(object attachment);

	void RemoveAttachment(object attachment);

	Vector3 ToLocal(Vector3 worldPoint);

	Vector3 ToWorld(Vector3 localPoint);

	void SnapToAnchor();

	void Unsnap();

	void Recenter();

	void MoveTo(Vector3 position, Vector3 velocity);

	void SetMotion(Vector3 velocity, Vector3 centerOfMass);

	void ApplyImpulse(Vector3 impulse);

	/// <summary>
	/// Omitting the last two arguments passes a maxSpeed of 8 and a multiplier of 1.
	/// </summary>
	void Throw(ForceSettings settings, Vector3 direction, float speed, float maxSpeed = 8f, float multiplier = 1f);

	/// <summary>
	/// maxDistance defaults to positive infinity, so no finite limit is passed unless one is given.
	/// </summary>
	void MoveToTarget(BlendMode mode, Vector3 target, float maxDistance = float.PositiveInfinity);

	void PullToTarget(BlendMode mode, Vector3 target, float strength = 7f, float damping = 1f);

	Vector3 GetLocalPoint(Vector3 point);

	Vector3 GetWorldPoint(Vector3 point);

	void ResetGrip();

	void LinkTo(IHand other, object attachment);

	void NotifyDropped(object attachment);

	event RigidbodyEventHandler Dropped;

	void Pause();

	void Resume();

	void Cancel();

	event RigidbodyEventHandler Interacted;

	bool CanRelease();

	void Stop();

	/// <summary>
	/// This event carries two HandId values rather than a RigidbodyEx.
	/// </summary>
	event Action<HandId, HandId> HandsSwapped;

	event RigidbodyEventHandler Stuck;

	/// <summary>
	/// The returned IDisposable lets callers close the scope with a using block.
	/// </summary>
	IDisposable BeginScope();

	void AddContact(object contact);

	void RemoveContact(object contact);

	void SetContact(object contact, bool active);

	event RigidbodyEventHandler Overlapped;

	void SetTransform(Vector3 position, Quaternion rotation);

	void SetTargetTransform(Vector3 position, Quaternion rotation);

	bool IsWithinReach(float distance);

	void OnEnter(object other);

	void OnExit(object other);

	void OnStay(object other);

	void OnAttach(object other);

	bool IsReady { get; }

	void PushBody(Vector3 force, ForceMode mode = ForceMode.Force);

	/// <summary>
	/// Unlike PushBody and PullBody, this method has no default ForceMode, so callers must pick
	/// one.
	/// </summary>
	void PushBodyAt(Vector3 force, Vector3 position, ForceMode mode);

	void PullBody(Vector3 force, ForceMode mode = ForceMode.Force);

	void ApplyTorque(Vector3 torque, ForceMode mode = ForceMode.Force);

	bool RaycastFrom(Vector3 direction, out RaycastHit hit, float maxDistance);

	void Disconnect();
}
