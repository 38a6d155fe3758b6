using LANTARO.Theme;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace LANTARO
{
    /// <summary>
    /// Collapsible section whose indicator is either a rotating arrow or a switch, chosen by
    /// indicatorType.
    /// </summary>
    public class Foldout : MonoBehaviour
    {
        [SerializeField]
        private Button button;

        [SerializeField]
        private IndicatorType indicatorType;

        [SerializeField]
        private Hideable arrowHideable;

        /// <summary>
        /// FormerlySerializedAs keeps values saved under the old names; removing it loses data in
        /// existing scenes and prefabs.
        /// </summary>
        [FormerlySerializedAs("arrowIndicator")]
        [SerializeField]
        private Image arrowIndicator;

        /// <summary>
        /// Arrow angle while open; this field was formerly saved as "early".
        /// </summary>
        [FormerlySerializedAs("earlyArrowIndicatorRotation")]
        [SerializeField]
        private float openArrowIndicatorRotation;

        /// <summary>
        /// Arrow angle while closed; this field was formerly saved as "late".
        /// </summary>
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

        /// <summary>
        /// Serialized starting state of the section.
        /// </summary>
        [SerializeField]
        private bool isOpen;

        /// <summary>
        /// Observable open state so listeners can react to toggles.
        /// </summary>
        public readonly ObservableValue<bool> ToggleEvent;

        /// <summary>
        /// Whichever of the arrow or switch hideable is currently in use.
        /// </summary>
        private Hideable activeHideable;

        public Button ToggleButton => null;

        public IndicatorType Indicator
        {
            get
            {
                return default;
            }
            set
            {
            }
        }

        public Image ArrowImage => null;

        public bool IsOpen
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        private void Awake()
        {
        }

        private void OnDestroy()
        {
        }

        private void HandleButtonClicked()
        {
        }

        private void RefreshIndicator()
        {
        }

        private void RefreshContent()
        {
        }

        /// <summary>
        /// Values are serialized as integers, so reordering them changes saved choices.
        /// </summary>
        public enum IndicatorType
        {
            Arrow,
            Switch
        }
    }
}
