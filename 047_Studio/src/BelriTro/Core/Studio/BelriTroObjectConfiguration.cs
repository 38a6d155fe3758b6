/*
 * Holds an object's physics, interaction and collider settings as private fields that Unity
 * serializes and the inspector groups under headers. Some fields carry hint attributes. Code
 * outside the class can only set the built-in flag.
 */
using System;
using UnityEngine;

namespace BelriTro.Core.Studio;

[Serializable]
public class BelriTroObjectConfiguration
{
    [SerializeField]
    [MakerVisible]
    private bool isBuiltInObject;

    [Header("Physics Configuration")]
    [SerializeField]
    private bool isFrozen;

    [SerializeField]
    [InteractionHint("Grabbable", true)]
    private bool isGrabbable;

    [SerializeField]
    [InteractionHint("Climbable", true)]
    private bool isClimbable;

    [SerializeField]
    private bool supportsWallRun;

    [SerializeField]
    private bool supportsClambering;

    [SerializeField]
    [Header("Collider Configuration")]
    [FlagHint(true)]
    private PhysicsMode physicsMode;

    [SerializeField]
    [FlagHint(true)]
    private ShapePhysicsMode shapePhysicsMode;

    /// <summary>
    /// Hidden from the inspector, but the SerializeField attribute still keeps this flag in
    /// serialized data.
    /// </summary>
    [SerializeField]
    [HideInInspector]
    private bool isShapeContainer;

    /// <summary>
    /// The property has no getter, so this class gives no way to read the flag back.
    /// </summary>
    public bool IsBuiltInObject
    {
        set => isBuiltInObject = value;
    }
}
