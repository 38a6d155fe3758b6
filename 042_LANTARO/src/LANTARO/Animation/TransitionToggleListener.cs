using UnityEngine;
using UnityEngine.UI;
using LANTARO.Theme;

namespace LANTARO.Animation
{
    /// <summary>
    /// MonoBehaviour that pairs a button with a toggle theme and two transitions, one for becoming
    /// active and one for becoming inactive.
    /// </summary>
    public class TransitionToggleListener : MonoBehaviour
    {
        [SerializeField]
        private Button button;
        [SerializeField]
        private ToggleTheme toggleTheme;
        /// <summary>
        /// Serialized starting state, edited in the inspector.
        /// </summary>
        [SerializeField]
        private System.Boolean defaultIsActive;
        [SerializeField]
        private Transition onActivateTransition;
        [SerializeField]
        private Transition onDeactivateTransition;

        private void Awake()
        {
        }

        private void OnDestroy()
        {
        }

        private void OnEnable()
        {
        }

        private void OnDisable()
        {
        }

        private void HandleClick()
        {
        }

        /// <summary>
        /// The immediate flag lets a caller apply a state without the animated path.
        /// </summary>
        private void ApplyState(System.Boolean isActive, System.Boolean immediate)
        {
        }
    }
}
