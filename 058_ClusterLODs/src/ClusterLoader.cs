/*
 * Exposes one Vector3 position, the only member an implementer must provide.
 */
using UnityEngine;

public interface ClusterLoader
{
    Vector3 Position { get; }
}
