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
        get => Element?.SelectedColor;
        private set
        {
            if (Element != null)
            {
                Element.SelectedColor = value;
            }
        }
    }

    /// <summary>
    /// The remap of the shape settings beside this picker, if any.
    /// </summary>
    IColorRemapProvider RemapProvider => colorRemapProvider ??= GetComponent<IColorRemapProvider>();

    /// <summary>
    /// Set when the picked color differs from what will be applied.
    /// </summary>
    public string WarningMessage { get; private set; }

    /// <summary>
    /// Done picking colors
    /// </summary>
    public void DonePicking()
    {
        Element?.Done?.Invoke();
    }
    #region UI Callbacks

    /// <summary>
    /// A point of the saturation and value plane, at the current hue.
    /// </summary>
    public void PickColor(float rID, float gID)
    {
        Element.SecondValue = rID;
        Element.ThirdValue = gID;
        ApplyColor(Color.HSVToRGB(Element.FirstValue, rID, gID));
    }

    /// <summary>
    /// A hue, at the current saturation and value.
    /// </summary>
    public void PickColor(float hex)
    {
        Element.FirstValue = hex;
        ApplyColor(Color.HSVToRGB(hex, Element.SecondValue, Element.ThirdValue));
    }

    public void PickColor(Color color)
    {
        Color.RGBToHSV(color, out Element.FirstValue, out Element.SecondValue, out Element.ThirdValue);
        ApplyColor(color);
    }

    /// <summary>
    /// A new request starts from its selected colour, with no warning.
    /// </summary>
    protected override void OnRefreshStarted()
    {
        WarningMessage = null;
        if (Element?.SelectedColor != null)
        {
            Color.RGBToHSV(Element.SelectedColor.baseColor, out Element.FirstValue, out Element.SecondValue, out Element.ThirdValue);
        }
    }

    /// <summary>
    /// Remaps the colour into the primary remap's ranges, selects it and tells the request; the
    /// warning is shown when the remap changed it.
    /// </summary>
    void ApplyColor(Color newValue)
    {
        Color applied = newValue;
        if (RemapProvider?.PrimaryRemap is ColorRemap remap)
        {
            Color.RGBToHSV(newValue, out float hue, out float saturation, out float value);
            applied = remap.RemapColor(hue, saturation, value);
        }
        SelectedColor = new ShapeColorInfo { baseColor = applied };
        WarningMessage = applied.r != newValue.r || applied.g != newValue.g || applied.b != newValue.b ? DisclaimerText : null;
        Element.ColorPicked?.Invoke(SelectedColor);
    }
    #endregion
}
