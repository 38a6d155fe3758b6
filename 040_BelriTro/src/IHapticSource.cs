/*
 * Contract giving an origin and a normal vector, and taking payloads either together with an IHand
 * or on their own.
 */
using UnityEngine;

public interface IHapticSource
{
    Vector3 Origin { get; }

    Vector3 Normal { get; }

    void Notify(IHand hand, object payload);

    void Handle(object payload);
}
