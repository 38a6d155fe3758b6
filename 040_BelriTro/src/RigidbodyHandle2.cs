/*
 * Mutable value type that groups a Unity Rigidbody, its Photon PhotonView, overridable local
 * offset and scale, a ParentingPolicy, and kinematic and locked flags. Copying the struct copies
 * every field, but the copied Body and View still refer to the same objects.
 */
using UnityEngine;
using BelriTro.Utils.OverridableFields;
using Photon.Pun;

public struct RigidbodyHandle2
{
    public Rigidbody Body;

    public PhotonView View;

    public OverridableVector3 LocalOffset;

    public OverridableVector3 LocalScale;

    public ParentingPolicy Grip;

    public bool IsKinematic;

    public bool IsLocked;
}
