using UnityEngine;

/// <summary>
/// Attaches and detaches a rigid body and tracks whether it is attached.
/// </summary>
internal sealed class MotionHandler : IRigidbodyAttachable
{
    private readonly BodyRef _body;

    /// <summary>
    /// Backing field for IsAttached.
    /// </summary>
    private bool _isAttached;

    public bool IsAttached
    {
        get
        {
            return default(bool);
        }
        set
        {
        }
    }

    public void Attach(Rigidbody body)
    {
    }

    public void Detach(Rigidbody body)
    {
    }
}
