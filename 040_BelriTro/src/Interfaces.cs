/*
 * Declares the contracts that a hand-driven rigidbody system is built from, plus three enums of
 * modes. IPhysicsStateProvider gives out each part that one IHand works with, and it can create a
 * hand from a RigidbodyEx, a handle and a context. IRigidbodyContext exposes that provider and has
 * its own Create. In this program, RigidbodyDataBinder implements IBodyBinding,
 * RigidbodyStabilizer implements IPlayerInput and MotionHandler implements IRigidbodyAttachable.
 */
using System;
using BelriTro;
using UnityEngine;

public interface IPhysicsStateProvider
{
    IHoldable FindOrigin(IHand hand);

    IMovementController GetProbe(IHand hand);

    IHapticSource GetSensor(IHand hand);

    IBodyBinding GetFilter(IHand hand);

    IPlayerInput GetResolver(IHand hand);

    IStateHost GetSolver(IHand hand);

    IPhysicsBody GetTracker(IHand hand);

    IForceApplier GetForceApplier(IHand hand);

    IRigidbodyControl GetMotionSource(IHand hand);

    IRigidbodyAttachable GetController(IHand hand);

    /// <summary>
    /// Unlike IRigidbodyContext.Create, this Create takes the context as an argument along with the
    /// body and the handle.
    /// </summary>
    IHand Create(RigidbodyEx body, RigidbodyHandle2 handle, IRigidbodyContext context);
}

public enum BlendMode
{
    Additive,
    Override,
    Reflective
}

public interface IRootChangeListener
{
    void OnRootRBEXChanged(RigidbodyEx root);
}

public interface IRigidbodyControl
{
    CollisionDetectionMode CollisionDetection
    {
        get;
        set;
    }

    void Reset();

    void SetKinematic(bool enabled);

    void SetGravity(bool enabled);

    void Attach(Rigidbody body);

    bool SweepTest(Vector3 direction, out RaycastHit hit, float maxDistance);
}

public interface IMotionDriver
{
    void ApplyImpulse(Vector3 value);

    void ApplyTorque(Vector3 torque);

    void MoveTo(Vector3 value);

    void RotateTo(Vector3 torque);
}

public interface ISpeedSampler : IPhysicalHandState
{
    System.ValueTuple<float, Vector3> SampleVelocity(Rigidbody body);
}

/// <summary>
/// In RigidbodyDataBinder, ApplyBody caches the body's mass, drag and angular drag before it writes
/// Mass and Drag, so ReleaseBody has to follow ApplyBody on the same body; a release with no apply
/// first writes zeros, the default field values.
/// </summary>
public interface IBodyBinding
{
    float Mass
    {
        get;
        set;
    }

    float Drag
    {
        get;
        set;
    }

    void ApplyBody(Rigidbody body);

    void ReleaseBody(Rigidbody body);
}

public interface IForceApplier
{
    /// <summary>
    /// Each force method takes a Unity ForceMode, and ForceMode.Force is used when the mode is left
    /// out.
    /// </summary>
    void AddForce(Vector3 force, ForceMode mode = ForceMode.Force);

    void AddForceAtPoint(Vector3 force, Vector3 position, ForceMode mode);

    void AddVelocityChange(Vector3 value, ForceMode mode = ForceMode.Force);

    void AddTorque(Vector3 value, ForceMode mode = ForceMode.Force);
}

public interface IRigidbodyLifecycle
{
    Rigidbody Body
    {
        get;
    }

    void Reset();

    bool IsActive
    {
        get;
    }

    void OnEnter(object message);

    void OnExit(object message);

    void StartPhase();

    void StopPhase();

    void PausePhase();

    void ResumePhase();
}

public interface IVectorCursor : IDisposable
{
    Vector3 Position();

    Vector3 Velocity();
}

public interface IRigidbodyContext
{
    IEffectPlayer Settings
    {
        get;
    }

    IPhysicsStateProvider Provider
    {
        get;
    }

    bool IsEnabled
    {
        get;
    }

    ActorState Resolve(RigidbodyEx body);

    IHand Create(RigidbodyEx body, RigidbodyHandle2 handle);

    void Begin();

    void End();
}

public interface IChangeTracker : IDisposable
{
    event RigidbodyEventHandler Changed;

    bool IsDirty
    {
        get;
    }

    bool IsClosed
    {
        get;
    }

    void Reset();

    void Bind(IHand hand);

    void Unbind(IHand hand);
}

public enum ParentingPolicy
{
    OnlyForReducedPhysicsRateAndNotParenting,
    Never,
    OnEvenWhenParenting
}
