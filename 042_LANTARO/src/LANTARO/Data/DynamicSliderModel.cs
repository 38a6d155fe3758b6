/*
 * Binds a SliderOptions object to a view that pairs a slider with a text input field. The model
 * exposes the options' fields as view-facing properties and falls back to defaults when no options
 * object is attached. Slider movement arrives as a normalized position. SliderOptions maps that
 * position into the range from MinValue to MaxValue and pushes the result out through
 * OnValueChanged, while typed text is parsed and pushed as a raw value. SliderOptions keeps no
 * value of its own: reads go through ValueGetter, and after each change the model calls
 * ForceRefresh.
 */
using System;
using UnityEngine;
using TMPro;

namespace LANTARO.Data
{
    public class DynamicSliderModel<T> : DynamicSelectableModel<T>, IItemInfo, IViewComponent, IEntityState, IToggleable where T : SliderOptions
    {
        private ActionHandle actionHandle;

        private ClearSignal clearSignal;

        /// <summary>
        /// Last normalized position received from the slider; displayed values are read back from
        /// Object, not from this field.
        /// </summary>
        private float sliderValue;

        private float inputValue;

        public string Description => Object?.Label;

        public float MinimumValue => Object?.MinValue ?? 0f;

        public float MaximumValue => Object?.MaxValue ?? 0f;

        public bool IsSelectable => Object?.IsOn ?? false;

        public float CurrentValue => Object?.CurrentValue ?? 0f;

        public float StepSize => Object?.StepSize ?? 0f;

        public string Tooltip => Object?.Tooltip;

        public string Placeholder => Object?.Placeholder;

        public string Text => Object?.DefaultText;

        public TMP_InputField.InputType InputMode => Object?.InputMode ?? default;

        /// <summary>
        /// Whole-number sliders get an integer content type for the input field; all others get a
        /// decimal one.
        /// </summary>
        public TMP_InputField.ContentType ContentMode => IsWholeNumber ? TMP_InputField.ContentType.IntegerNumber : TMP_InputField.ContentType.DecimalNumber;

        public int CharacterLimit => Object?.CharacterLimit ?? 0;

        public bool IsReadOnly => Object?.IsReadOnly ?? false;

        public bool IsDisabled => !IsSelectable;

        bool IToggleable.IsOn
        {
            get { return IsDisabled; }
        }

        public virtual string IconName { get; }

        public virtual string Key { get; }

        public string Title6 => Object?.Label;

        public CaretIndex? MinimumOverride => Object?.MinimumOverride;

        public ItemState? MaximumOverride => Object?.MaximumOverride;

        public bool IsWholeNumber => Object?.IsWholeNumber ?? false;

        public StepValue? StepOverride => Object?.StepOverride;

        private ActionHandle ActiveHandle
        {
            get { return actionHandle; }
        }

        protected override BrowserSnapshot CreateDescriptor()
        {
            // The signal is created on the first call and reused afterwards, so every descriptor
            // is built from the same prefab and parents.
            ClearSignal signal = this.clearSignal ??= new ClearSignal(GetType(), transform);
            BrowserSnapshot snapshot = new BrowserSnapshot(signal._.ViewPrefab, signal.Parent);
            DynamicElementView view = (DynamicElementView)snapshot.View;
            view.Parent = signal.ViewParent;
            view._.SetModel(this);
            return snapshot;
        }

        private void ApplyHandleValue()
        {
            if (this.ActiveHandle != null)
            {
                this.SetSliderValue(this.ActiveHandle.DCLKFNHGLKB._.ICKCMLEKAMH.Value);
            }
        }

        /// <summary>
        /// The slider reports its normalized position.
        /// </summary>
        public void ChangeSliderValue(float value)
        {
            // Object.StepSize turns the normalized position into a real value: with MinValue 0 and
            // MaxValue 10, a position of 0.25 becomes 2.5 and is handed to OnValueChanged.
            // ForceRefresh then lets the view read the new state back.
            this.sliderValue = value;
            this.Object.StepSize = value;
            ForceRefresh();
        }

        private void SetSliderValue(float value)
        {
            ChangeSliderValue(value);
        }

        public void ChangeInputField(string value)
        {
            float parsed;
            // TryParse uses the current culture. Text that fails to parse is ignored and nothing
            // refreshes, while a parsed value goes to CurrentValue without clamping.
            if (float.TryParse(value, out parsed))
            {
                this.inputValue = parsed;
                this.Object.CurrentValue = parsed;
                ForceRefresh();
            }
        }

        public DynamicSliderModel()
        {
        }
    }
}

public class SliderOptions : SelectableItem, IToggleable
{
    private string label;

    public Func<string> LabelProvider2;

    public float MinValue;

    public float MaxValue;

    public string Placeholder;

    public string DefaultText;

    public TMP_InputField.InputType InputMode;

    public int CharacterLimit;

    public bool IsReadOnly;

    public int SelectionIndex;

    public CaretIndex? MinimumOverride;

    public ItemState? MaximumOverride;

    public bool IsWholeNumber;

    public StepValue? StepOverride;

    public Func<float> ValueGetter;

    public Action<float> OnValueChanged;

    public Func<float, float> ValueToNormalized;

    public Func<float, float> NormalizedToValue;

    public Func<bool> CanInteract;

    public virtual bool IsActive { get; set; }

    public string Label
    {
        get { return label; }
        set { label = value; }
    }

    private float Denormalize(float normalized)
    {
        // Mathf.Lerp clamps its fraction to the range 0 to 1, so positions outside it map to
        // MinValue or MaxValue.
        return Mathf.Lerp(this.MinValue, this.MaxValue, normalized);
    }

    private float Normalize(float value)
    {
        // Clamping first pins out-of-range values to the ends: with MinValue 0 and MaxValue 10, a
        // value of 15 gives 1. If MinValue equals MaxValue, InverseLerp returns 0.
        return Mathf.InverseLerp(this.MinValue, this.MaxValue, Mathf.Clamp(value, this.MinValue, this.MaxValue));
    }

    public bool IsOn
    {
        // The constructor's default CanInteract returns false, so the slider stays non-interactive
        // until a caller assigns its own delegate.
        get { return CanInteract != null && CanInteract(); }
    }

    public virtual float CurrentValue
    {
        get { return ValueGetter != null ? ValueGetter() : 0f; }
        set
        {
            // The value is not stored here, so a later read returns whatever ValueGetter reports.
            // With no handler attached, the write is dropped.
            if (OnValueChanged != null)
            {
                OnValueChanged(value);
            }
        }
    }

    public float StepSize
    {
        // This is the normalized slider position, computed from the current value through the
        // conversion delegates.
        get { return ValueToNormalized(CurrentValue); }
        set { CurrentValue = NormalizedToValue(value); }
    }

    public string Tooltip
    {
        // Setting the text parses it and forwards the number. Unparsable text leaves the value
        // unchanged.
        get { return CurrentValue.ToString(); }
        set
        {
            float parsed;
            if (float.TryParse(value, out parsed))
            {
                CurrentValue = parsed;
            }
        }
    }

    public SliderOptions()
    {
        // The defaults give a linear mapping between MinValue and MaxValue. Replacing both
        // delegates changes how slider positions relate to values.
        ValueToNormalized = new Func<float, float>(Normalize);
        NormalizedToValue = new Func<float, float>(Denormalize);
        CanInteract = () => false;
    }
}
