/*
 * Contract with a settable attached flag and methods that take a Unity Rigidbody to attach or
 * detach.
 */
using UnityEngine;

public interface IRigidbodyAttachable
{
    bool IsAttached { get; set; }

    void Attach(Rigidbody rigidbody);

    void Detach(Rigidbody rigidbody);
}
