/*
 * Contract with a lock flag, a read-only unlock check and Unity RigidbodyConstraints, with lock
 * and unlock acting on a Rigidbody.
 */
using UnityEngine;

public interface IRigidbodyLock
{
    bool Locked { get; set; }

    bool CanUnlock { get; }

    RigidbodyConstraints Constraints { get; set; }

    void Lock(Rigidbody rigidbody);

    void Unlock(Rigidbody rigidbody);
}
