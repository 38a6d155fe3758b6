using System;
using TMPro;
using UnityEngine;

namespace LANTARO
{
    /// <summary>
    /// Shows time left until a target moment in a TextMeshPro label.
    /// </summary>
    public class CountdownText : MonoBehaviour
    {
        /// <summary>
        /// Text shown in place of the countdown.
        /// </summary>
        [SerializeField]
        private string alternativeText;

        [SerializeField]
        [UnityObj]
        private TextMeshProUGUI countdownText;

        private DateTime targetTime;

        /// <summary>
        /// Tick subscription; hold it so it can be disposed when the component is disabled.
        /// </summary>
        private IDisposable tickSubscription;

        public readonly ChangeEventSource ChangeEvent;

        /// <summary>
        /// An empty alternative means no replacement text is given.
        /// </summary>
        public void StartCountdown(DateTime endTime, string alternative = "")
        {
        }

        private TimeSpan GetRemainingTime()
        {
            return default;
        }

        private void OnTick(float deltaTime)
        {
        }

        private void OnEnable()
        {
        }

        private void OnDisable()
        {
        }
    }
}
