/*
 * Pushes a UI element's local z towards the viewer by the depth its chosen layer has in the
 * current palette's depth profile. On enable it either applies that depth at once or, when
 * animateOnEnable is set, runs a coroutine that ramps the depth up from zero and holds off Apply
 * until the ramp ends. Disabling stops the coroutine and clears the ramp flag. DepthPalette only
 * holds a serialized depth value and exposes it through Depth.
 */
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

    /// <summary>
    /// The layer whose depth the profile gives; setting it applies the new depth.
    /// </summary>
    public UiLayer DepthLevel
    {
        get => depth;
        set
        {
            depth = value;
            Apply();
        }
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
    private Coroutine enableAnimation;
    private bool isAnimatingIn;

    private void OnEnable()
    {
        if (animateOnEnable)
        {
            isAnimatingIn = true;
            enableAnimation = StartCoroutine(AnimateIn());
            return;
        }
        Apply();
    }

    private void OnDisable()
    {
        if (enableAnimation != null)
        {
            StopCoroutine(enableAnimation);
            enableAnimation = null;
        }
        // Clearing the flag here matters when the coroutine was stopped mid-ramp, since otherwise
        // later Apply calls would keep returning early.
        isAnimatingIn = false;
    }

    /// <summary>
    /// Stands the element out towards the viewer (negative z) by its layer's depth in the
    /// current palette's profile.
    /// </summary>
    public override void Apply()
    {
        // Returning during the ramp keeps Apply from jumping straight to the full depth while the
        // coroutine is still easing in.
        if (isAnimatingIn || CurrentPalette == null)
        {
            return;
        }
        SetDepth(GetLayerDepth());
    }

    private float GetLayerDepth()
    {
        return CurrentPalette.GetDepthProfile().GetLayer(depth).Depth;
    }

    private void SetDepth(float value)
    {
        Vector3 position = transform.localPosition;
        // Only z changes, and it is negated: a layer depth of 10 puts the element at z = -10.
        transform.localPosition = new Vector3(position.x, position.y, -value);
    }

    /// <summary>
    /// Rises from no depth to the layer's depth over animationTime.
    /// </summary>
    private System.Collections.IEnumerator AnimateIn()
    {
        for (float elapsed = 0f; elapsed < animationTime && CurrentPalette != null; elapsed += Time.deltaTime)
        {
            // The layer depth is read again each frame, so a palette change during the ramp is
            // followed. With animationTime 0.2, elapsed 0.1 and depth 10, z becomes -5.
            SetDepth(GetLayerDepth() * elapsed / animationTime);
            yield return null;
        }
        // The last loop step stops short of the full depth, so Apply runs after the flag is
        // cleared to set the exact final value.
        isAnimatingIn = false;
        Apply();
    }
}

[Serializable]
public class DepthPalette
{
    [SerializeField]
    private float depth;

    public float Depth
    {
        get => this.depth;
    }
}
