/*
 * Declares a disposable controller with settable velocity, acceleration, position, direction and
 * speed, an IVectorCursor mode, an IMotionDriver profile and a read-only grounded flag. It moves,
 * blends forces and steers by BlendMode or ForceSettings, takes a Unity Rigidbody, and maps points
 * through projection, smoothing, snapping and clamping.
 */
using System;
using UnityEngine;

public interface IMovementController : IDisposable
{
    IVectorCursor Mode { get; set; }

    IMotionDriver Profile { get; set; }

    Vector3 Velocity { get; set; }

    Vector3 Acceleration { get; set; }

    Vector3 Position { get; set; }

    Vector3 Direction { get; set; }

    float Speed { get; set; }

    bool IsGrounded { get; }

    void Reset();

    void Bind(object target);

    /// <summary>
    /// If a caller omits maxDistance, the value passed is positive infinity, so the call carries no
    /// finite limit.
    /// </summary>
    void MoveTo(BlendMode mode, Vector3 target, float maxDistance = float.PositiveInfinity);

    /// <summary>
    /// If a caller omits falloff and weight, they are 8 and 1, and duration must always be given.
    /// </summary>
    void Blend(ForceSettings settings, Vector3 force, float duration, float falloff = 8f, float weight = 1f);

    /// <summary>
    /// If a caller omits rate and weight, they are 7 and 1.
    /// </summary>
    void Steer(BlendMode mode, Vector3 direction, float rate = 7f, float weight = 1f);

    void Jump();

    void Crouch();

    void Stop();

    void Sprint();

    void AttachBody(Rigidbody rigidbody);

    Vector3 Project(Vector3 point);

    Vector3 Smooth(Vector3 value);

    void Initialize(object target);

    void ApplyForce(Vector3 force);

    void Interpolate(Vector3 from, Vector3 to);

    void Slide(Vector3 from, Vector3 to);

    Vector3 Snap(Vector3 point);

    Vector3 Clamp(Vector3 point);
}
