using UnityEngine;

/// <summary>
/// Holds mass and drag for a hand's body and applies them to, or releases them from, a Rigidbody.
/// </summary>
internal sealed class RigidbodyDataBinder : IBodyBinding
{
    private readonly IHand _hand;

    /// <summary>
    /// Drag values are cached here so they can be applied again to a body that is reattached.
    /// </summary>
    private float _drag;

    private float _angularDrag;

    public float Mass
    {
        get
        {
            return default(float);
        }
        set
        {
        }
    }

    public float Drag
    {
        get
        {
            return default(float);
        }
        set
        {
        }
    }

    public void ApplyBody(Rigidbody body)
    {
    }

    public void ReleaseBody(Rigidbody body)
    {
    }
}
