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

    private Rigidbody Body
    {
        get
        {
            return null;
        }
    }

    private bool IsSleeping
    {
        get
        {
            return default(bool);
        }
    }

    private bool IsActive
    {
        get
        {
            return default(bool);
        }
    }

    private IHand Partner
    {
        get
        {
            return null;
        }
    }

    private bool IsHeld
    {
        get
        {
            return default(bool);
        }
    }

    public event RigidbodyEventHandler Interacted;

    public void BeginUse()
    {
    }

    public void Release()
    {
    }

    public bool IsPressed()
    {
        return default(bool);
    }

    public void ClearHeldState()
    {
    }

    public void Stop()
    {
    }

    public void SetHeld(bool held)
    {
    }

    public void Start()
    {
    }

    private bool IsStable()
    {
        return default(bool);
    }

    private void Stabilize()
    {
    }
}
