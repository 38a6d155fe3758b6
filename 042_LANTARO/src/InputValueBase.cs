/*
 * Slider options whose current value comes from an assigned getter, or zero when none is assigned.
 */
using System;

public class InputValueBase : SliderOptions
{
    public Func<OverlappedValue<float>> ValueGetter;

    public override float CurrentValue
    {
        get => ValueGetter != null ? ValueGetter().Value : 0f;
        set => base.CurrentValue = value;
    }

    public bool IsDialogOpen { get; }
}
