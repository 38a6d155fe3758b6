/*
 * Runs a foldout section: its button flips an open state that shows or hides a content object and
 * drives an indicator, either an arrow turned to an angle or a themed switch. Each change goes
 * through IsOpen, which refreshes the indicator and content and then publishes the state to
 * ToggleEvent, also offered as OnExpandedChanged. Awake hooks up the button and applies the
 * serialized state without publishing it; OnDestroy unhooks the button.
 */
using LANTARO.Theme;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace LANTARO
{
    public class Foldout : MonoBehaviour
    {
        [SerializeField]
        private Button button;

        [SerializeField]
        private IndicatorType indicatorType;

        [SerializeField]
        private Hideable arrowHideable;

        [FormerlySerializedAs("arrowIndicator")]
        [SerializeField]
        private Image arrowIndicator;

        /// <summary>
        /// This and the closed angle are z rotations in degrees, set on the arrow's local rotation.
        /// </summary>
        [FormerlySerializedAs("earlyArrowIndicatorRotation")]
        [SerializeField]
        private float openArrowIndicatorRotation;

        [FormerlySerializedAs("lateArrowIndicatorRotation")]
        [SerializeField]
        private float closedArrowIndicatorRotation;

        [SerializeField]
        private Hideable switchHideable;

        [SerializeField]
        [UnityDropdown(ListSourceIdentifier.LANTARO_Themes_Switches)]
        private SwitchTheme switchTheme;

        [SerializeField]
        private GameObject content;

        [SerializeField]
        private bool isOpen;

        /// <summary>
        /// Awake doesn't write to it, so it only reflects isOpen once IsOpen has been set.
        /// </summary>
        public readonly ObservableValue<bool> ToggleEvent = new ObservableValue<bool>();

        /// <summary>
        /// The hideable of the indicator in use, chosen again on each RefreshIndicator.
        /// </summary>
        private Hideable activeHideable;

        /// <summary>
        /// The open state's listeners, as the foldout's controllers subscribe to it.
        /// </summary>
        public event System.Action<bool> OnExpandedChanged
        {
            // The event stores no delegates itself; subscribers live in ToggleEvent's listener
            // list.
            add => ToggleEvent.AddValueListener(value);
            remove => ToggleEvent.RemoveValueListener(value);
        }

        public Button ToggleButton => button;

        public IndicatorType Indicator
        {
            get
            {
                return indicatorType;
            }
            set
            {
                indicatorType = value;
                // Changing the type swaps which hideable is visible and sets the new indicator to
                // the current state at once.
                RefreshIndicator();
            }
        }

        public Image ArrowImage => arrowIndicator;

        /// <summary>
        /// Opening or closing shows or hides the content, turns the indicator and tells the
        /// listeners of ToggleEvent.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return isOpen;
            }
            set
            {
                // Setting the same value again still refreshes and assigns ToggleEvent.Value;
                // whether listeners fire then is up to ObservableValue.
                isOpen = value;
                RefreshIndicator();
                RefreshContent();
                // Set last so listeners find the content and indicator already updated.
                ToggleEvent.Value = value;
            }
        }

        private void Awake()
        {
            // The button is optional; without one the state changes only through IsOpen.
            if (button != null)
            {
                button.onClick.AddListener(HandleButtonClicked);
            }
            // Applies the serialized isOpen to the view while leaving ToggleEvent unset.
            RefreshIndicator();
            RefreshContent();
        }

        private void OnDestroy()
        {
            // Unhooks the handler so a button that outlives the foldout no longer calls into it.
            if (button != null)
            {
                button.onClick.RemoveListener(HandleButtonClicked);
            }
        }

        private void HandleButtonClicked()
        {
            IsOpen = !isOpen;
        }

        /// <summary>
        /// Shows the indicator in use and hides the other: the arrow at its open or closed angle,
        /// or the switch on or off.
        /// </summary>
        private void RefreshIndicator()
        {
            bool isArrow = indicatorType == IndicatorType.Arrow;
            // Example: with Arrow, the switch's hideable is hidden and the arrow's shown; a
            // missing hideable is skipped.
            Hideable unused = isArrow ? switchHideable : arrowHideable;
            activeHideable = isArrow ? arrowHideable : switchHideable;
            if (unused != null)
            {
                unused.SetVisible(false);
            }
            if (activeHideable != null)
            {
                activeHideable.SetVisible(true);
            }
            if (isArrow && arrowIndicator != null)
            {
                // Example: with an open angle of 90 and a closed one of 0, opening turns the arrow
                // to 90 degrees about z.
                arrowIndicator.transform.localRotation = Quaternion.Euler(0f, 0f, isOpen ? openArrowIndicatorRotation : closedArrowIndicatorRotation);
            }
            else if (!isArrow && switchTheme != null)
            {
                // Only the indicator in use is updated; the hidden one keeps its last state.
                switchTheme.Toggle(isOpen, true);
            }
        }

        private void RefreshContent()
        {
            if (content != null)
            {
                content.SetActive(isOpen);
            }
        }

        public enum IndicatorType
        {
            Arrow,
            Switch
        }
    }
}
