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

    public MotionHandler(BodyRef body)
    {
        _body = body;
    }

    public bool IsAttached
    {
        get
        {
            return _isAttached;
        }
        set
        {
            _isAttached = value;
        }
    }

    public void Attach(Rigidbody body)
    {
        _body.Body = body;
        _isAttached = true;
    }

    /// <summary>
    /// Lets go of the body if it is the one attached; another body leaves the attachment as it is.
    /// </summary>
    public void Detach(Rigidbody body)
    {
        if (_body.Body == body)
        {
            _body.Body = null;
            _isAttached = false;
        }
    }
}
