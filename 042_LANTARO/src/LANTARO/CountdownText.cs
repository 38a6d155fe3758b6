/*
 * Shows a countdown to a set time in a TextMeshPro text, refreshed on every tick, then puts up the
 * alternative text and raises ChangeEvent once the time is reached. StartCountdown sets the target
 * and renews the tick subscription; OnEnable and OnDisable subscribe and unsubscribe, so a
 * disabled component doesn't tick and re-enabling resumes any countdown that has a target.
 */
using System;
using TMPro;
using UnityEngine;

namespace LANTARO
{
    public class CountdownText : MonoBehaviour
    {
        [SerializeField]
        private string alternativeText;

        [SerializeField]
        [UnityObj]
        private TextMeshProUGUI countdownText;

        /// <summary>
        /// Held in UTC so it compares with DateTime.UtcNow regardless of time zone; the default
        /// value means no countdown was started.
        /// </summary>
        private DateTime targetTime;

        private IDisposable tickSubscription;

        public readonly ChangeEventSource ChangeEvent = new ChangeEventSource();

        /// <summary>
        /// An empty alternative means no replacement text is given: the serialized one stays.
        /// </summary>
        public void StartCountdown(DateTime endTime, string alternative = "")
        {
            targetTime = endTime.ToUniversalTime();
            if (!string.IsNullOrEmpty(alternative))
            {
                alternativeText = alternative;
            }
            // Drops any earlier subscription first so a restart never leaves two ticks running.
            tickSubscription?.Dispose();
            tickSubscription = null;
            // While inactive, subscribing waits for OnEnable, which sees the target now set.
            if (isActiveAndEnabled)
            {
                tickSubscription = this.BindDeltaTime(OnTick);
            }
            // Shows the text at once; an end time already past shows the alternative and raises
            // ChangeEvent right away.
            OnTick(0f);
        }

        private TimeSpan GetRemainingTime()
        {
            TimeSpan remaining = targetTime - DateTime.UtcNow;
            return remaining > TimeSpan.Zero ? remaining : TimeSpan.Zero;
        }

        /// <summary>
        /// Shows the time left (days, then hours, minutes and seconds); at the end, the
        /// alternative text, and the countdown stops and tells ChangeEvent.
        /// </summary>
        private void OnTick(float deltaTime)
        {
            TimeSpan remaining = GetRemainingTime();
            if (remaining > TimeSpan.Zero)
            {
                // Example: 1 day, 2 h, 3 min, 4 s shows "1d 02:03:04"; 59 minutes shows
                // "00:59:00".
                countdownText.text = remaining.Days > 0 ? remaining.ToString(@"d\d\ hh\:mm\:ss") : remaining.ToString(@"hh\:mm\:ss");
                return;
            }
            countdownText.text = alternativeText;
            tickSubscription?.Dispose();
            tickSubscription = null;
            ChangeEvent.Invoke();
        }

        private void OnEnable()
        {
            // A countdown that has already ended also raises ChangeEvent again here, since its
            // first tick finds no time left.
            if (targetTime != default)
            {
                tickSubscription = this.BindDeltaTime(OnTick);
                OnTick(0f);
            }
        }

        private void OnDisable()
        {
            tickSubscription?.Dispose();
            tickSubscription = null;
        }
    }
}
