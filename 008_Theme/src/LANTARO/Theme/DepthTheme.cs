namespace LANTARO.Theme;

using System;
using BelriTro.NoEngine.DataStructures;
using UnityEngine;

public class DepthTheme : PaletteThemeReference
{
    [SerializeField]
    private UiLayer depth;
    [SerializeField]
    private bool animateOnEnable;
    [SerializeField]
    private float animationTime = 0.2f;

    public UiLayer DepthLevel
    {
        get => default;
        set { }
    }

    private Vector3? centralPivotPosition;
    private Vector2 xOffsetRange;
    private Vector2 yOffsetRange;
    private Vector2 xOffsetFinal;
    private Vector2 yOffsetFinal;
    private Vector2 xInOutOffsets;
    private Vector2 yInOutOffsets;
    private readonly bool? sizeDeltaAlreadyAdjusted;
    private DepthTargetView _centralPivot;

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    public override void Apply()
    {
    }
}

/// <summary>
/// Serializable, so Unity can store it inline inside other assets and components.
/// </summary>
[Serializable]
public class DepthPalette
{
    [SerializeField]
    private float depth;

    /// <summary>
    /// Read-only accessor: the value can only be set through the serialized field, such as in the
    /// inspector.
    /// </summary>
    public float Depth
    {
        get => this.depth;
    }
}
