using UnityEngine;

/// <summary>
/// Holds mass and drag for a hand's body and applies them to, or releases them from, a Rigidbody.
/// </summary>
internal sealed class RigidbodyDataBinder : IBodyBinding
{
    private readonly IHand _hand;

    /// <summary>
    /// The bound body's own values are cached here so they can be applied again to it when it is
    /// released.
    /// </summary>
    private float _mass;

    private float _drag;

    private float _angularDrag;

    public float Mass { get; set; }

    public float Drag { get; set; }

    public void ApplyBody(Rigidbody body)
    {
        _mass = body.mass;
        _drag = body.drag;
        _angularDrag = body.angularDrag;
        body.mass = Mass;
        body.drag = Drag;
    }

    public void ReleaseBody(Rigidbody body)
    {
        body.mass = _mass;
        body.drag = _drag;
        body.angularDrag = _angularDrag;
    }
}
