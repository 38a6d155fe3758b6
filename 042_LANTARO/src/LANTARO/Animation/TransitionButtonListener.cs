/*
 * Plays a transition when the button is clicked. When this component is disabled, it stops the
 * transition and resets its data. With no transition assigned, it does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Animation
{
    public class TransitionButtonListener : MonoBehaviour
    {
        [SerializeField]
        [RequiredReference]
        private Button button;

        [SerializeField]
        private Transition onClickTransition;

        private void Awake()
        {
            // The listener is added only if a transition is set, and OnDestroy checks the same
            // field so it removes only what was added.
            if (onClickTransition)
            {
                button.onClick.AddListener(OnButtonClicked);
            }
        }

        private void OnDestroy()
        {
            if (onClickTransition)
            {
                button.onClick.RemoveListener(OnButtonClicked);
            }
        }

        private void OnDisable()
        {
            if (onClickTransition)
            {
                onClickTransition.Stop(resetData: true);
            }
        }

        private void OnButtonClicked()
        {
            onClickTransition.Play(this);
        }
    }
}
