using BelriTro;
using UnityEngine;

/// <summary>
/// Steadies a held body by counting frames in which it stays still.
/// </summary>
internal sealed class RigidbodyStabilizer : IPlayerInput
{
    /// <summary>
    /// This many consecutive stable frames are needed before the body counts as stable.
    /// </summary>
    private const int StableFrameCount = 10;

    /// <summary>
    /// LowerThreshold must stay below UpperThreshold so that the two values bound a band rather
    /// than collapsing into one cut-off.
    /// </summary>
    private const float LowerThreshold = 9E-05f;

    private const float UpperThreshold = 0.0001f;

    /// <summary>
    /// This speed limit is separate from the two small thresholds, which apply to near-zero motion.
    /// </summary>
    private const float SpeedLimit = 5f;

    private readonly BodyRef _body;

    private bool _isHeld;

    private bool _isStopped;

    /// <summary>
    /// Counts toward StableFrameCount and should restart from zero whenever stability is lost.
    /// </summary>
    private int _stableFrames;

    public RigidbodyStabilizer(BodyRef body)
    {
        _body = body;
    }

    private Rigidbody Body
    {
        get
        {
            return _body.Body;
        }
    }

    private bool IsSleeping
    {
        get
        {
            return Body.IsSleeping();
        }
    }

    /// <summary>
    /// Only a started stabilizer with a dynamic body attached steadies it.
    /// </summary>
    private bool IsActive
    {
        get
        {
            return !_isStopped && Body != null && !Body.isKinematic;
        }
    }

    private IHand Partner
    {
        get
        {
            return _body.Hand?.Partner;
        }
    }

    private bool IsHeld
    {
        get
        {
            return _isHeld || (Partner != null && Partner.IsHeld);
        }
    }

    public event RigidbodyEventHandler Interacted;

    public void BeginUse()
    {
        _isHeld = true;
        _stableFrames = 0;
    }

    public void Release()
    {
        _isHeld = false;
    }

    /// <summary>
    /// True once the body has stayed still for StableFrameCount frames.
    /// </summary>
    public bool IsPressed()
    {
        return IsStable();
    }

    public void ClearHeldState()
    {
        _isHeld = false;
        _stableFrames = 0;
    }

    /// <summary>
    /// Stops steadying; Start resumes it.
    /// </summary>
    public void Stop()
    {
        _isStopped = true;
        PhysicsManager.UpdateAfterFixedUpdateRan -= Stabilize;
    }

    public void SetHeld(bool held)
    {
        _isHeld = held;
    }

    /// <summary>
    /// Steadies the body once in each frame that takes a fixed physics step.
    /// </summary>
    public void Start()
    {
        _isStopped = false;
        PhysicsManager.UpdateAfterFixedUpdateRan -= Stabilize;
        PhysicsManager.UpdateAfterFixedUpdateRan += Stabilize;
    }

    private bool IsStable()
    {
        return _stableFrames >= StableFrameCount;
    }

    /// <summary>
    /// Counts a frame as still below LowerThreshold (squared speed) and restarts the count above
    /// UpperThreshold; in between the count stays. A held body is kept under SpeedLimit. The body
    /// sleeps once stable, and Interacted is raised when a stable body moves again.
    /// </summary>
    private void Stabilize()
    {
        if (!IsActive)
        {
            return;
        }
        Vector3 velocity = Body.velocity;
        float speed = velocity.magnitude;
        if (IsHeld && speed > SpeedLimit)
        {
            Body.velocity = velocity * (SpeedLimit / speed);
        }
        float sqrSpeed = Body.velocity.sqrMagnitude;
        if (IsSleeping || sqrSpeed < LowerThreshold)
        {
            _stableFrames++;
            if (_stableFrames == StableFrameCount)
            {
                Body.Sleep();
            }
        }
        else if (sqrSpeed > UpperThreshold)
        {
            bool wasStable = IsStable();
            _stableFrames = 0;
            if (wasStable)
            {
                Interacted?.Invoke(Body.GetComponent<RigidbodyEx>());
            }
        }
    }
}
