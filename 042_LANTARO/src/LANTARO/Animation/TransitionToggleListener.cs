/*
 * Drives a ToggleTheme from a button and plays an activate or deactivate transition whenever the
 * state changes. Enabling applies defaultIsActive immediately, and a click flips the theme's
 * current state with animation. Disabling stops both transitions. The click listener is added in
 * Awake and removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using LANTARO.Theme;

namespace LANTARO.Animation
{
    public class TransitionToggleListener : MonoBehaviour
    {
        [SerializeField]
        private Button button;
        [SerializeField]
        private ToggleTheme toggleTheme;
        [SerializeField]
        private System.Boolean defaultIsActive;
        [SerializeField]
        private Transition onActivateTransition;
        [SerializeField]
        private Transition onDeactivateTransition;

        private void Awake()
        {
            button.onClick.AddListener(HandleClick);
        }

        private void OnDestroy()
        {
            button.onClick.RemoveListener(HandleClick);
        }

        private void OnEnable()
        {
            ApplyState(defaultIsActive, true);
        }

        private void OnDisable()
        {
            onActivateTransition?.Stop(false);
            onDeactivateTransition?.Stop(false);
        }

        private void HandleClick()
        {
            // The new state is the inverse of the theme's current editor state, not of
            // defaultIsActive.
            ApplyState(!toggleTheme.IsEditorActive, false);
        }

        private void ApplyState(System.Boolean isActive, System.Boolean immediate)
        {
            // The toggle animates only for clicks and not for the immediate apply made on enable.
            toggleTheme.Toggle(isActive, !immediate);
            Transition transition = isActive ? onActivateTransition : onDeactivateTransition;
            // When no transition is set for the new state, only the theme changes.
            if (!transition)
            {
                return;
            }
            // An immediate change plays a tween step as instant, then gives it back its setting.
            TweenTransition tween = transition.Implementation as TweenTransition;
            System.Boolean wasInstant = tween != null && tween.IsInstant;
            if (tween != null)
            {
                // For example, if wasInstant is false and immediate is true, the step plays as
                // instant and IsInstant is set back to false afterwards.
                tween.IsInstant = wasInstant || immediate;
            }
            transition.Play(this);
            if (tween != null)
            {
                tween.IsInstant = wasInstant;
            }
        }
    }
}
