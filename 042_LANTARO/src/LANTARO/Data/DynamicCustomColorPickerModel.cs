using System;
using BelriTro.Core.Creation;
using UnityEngine;

namespace LANTARO.Data;

/// <summary>
/// Request passed to the color picker, carrying the current color and callbacks.
/// </summary>
public class ColorPickerRequest : ElementBinding
{
    public ShapeColorInfo SelectedColor;

    /// <summary>
    /// Invoked once the user finishes picking.
    /// </summary>
    public Action Done;

    public float FirstValue;

    public float SecondValue;

    public float ThirdValue;

    /// <summary>
    /// Invoked with each color the user picks.
    /// </summary>
    public Action<ShapeColorInfo> ColorPicked;
}

public class DynamicCustomColorPickerModel : DynamicUIElementModel<ColorPickerRequest>
{
    /// <summary>
    /// Shown because a picked color may be remapped before use.
    /// </summary>
    const string DisclaimerText = "Selected color will be adjusted for compatibility";

    IColorRemapProvider colorRemapProvider;

    public ShapeColorInfo SelectedColor
    {
        get => null;
        private set { }
    }

    IColorRemapProvider RemapProvider => null;

    /// <summary>
    /// Set when the picked color differs from what will be applied.
    /// </summary>
    public string WarningMessage { get; private set; }

    /// <summary>
    /// Done picking colors
    /// </summary>
    public void DonePicking()
    {
    }
    #region UI Callbacks

    public void PickColor(float rID, float gID)
    {
    }

    public void PickColor(float hex)
    {
    }

    public void PickColor(Color color)
    {
    }

    protected override void OnRefreshStarted()
    {
    }

    void ApplyColor(Color newValue)
    {
    }
    #endregion
}
