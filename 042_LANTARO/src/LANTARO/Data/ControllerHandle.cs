using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// The queue of refreshes shared by every controller: at most one queued refresh per
    /// controller, each run by a routine that waits on the HoldSteps it yields.
    /// </summary>
    public class ControllerHandle : MonoBehaviour
    {
        private readonly Dictionary<ControllerBase, IEnumerator<HoldStep>> queued = new Dictionary<ControllerBase, IEnumerator<HoldStep>>();

        private readonly Dictionary<ControllerBase, Coroutine> running = new Dictionary<ControllerBase, Coroutine>();

        /// <summary>
        /// Replaces the refresh the controller had queued, if any.
        /// </summary>
        public void Queue(ControllerBase controller, IEnumerator<HoldStep> refresh)
        {
            Cancel(controller);
            queued[controller] = refresh;
            running[controller] = StartCoroutine(Run(controller, refresh));
        }

        public void Cancel(ControllerBase controller)
        {
            if (running.Remove(controller, out Coroutine coroutine))
            {
                StopCoroutine(coroutine);
            }
            queued.Remove(controller);
        }

        public bool IsQueued(ControllerBase controller)
        {
            return queued.ContainsKey(controller);
        }

        /// <summary>
        /// Each HoldStep waits for the end of the frame, after layout; once a hold is over the
        /// refresh no longer counts as queued, so it may queue another.
        /// </summary>
        private IEnumerator Run(ControllerBase controller, IEnumerator<HoldStep> refresh)
        {
            while (refresh.MoveNext())
            {
                yield return new WaitForEndOfFrame();
                if (queued.TryGetValue(controller, out IEnumerator<HoldStep> current) && current == refresh)
                {
                    queued.Remove(controller);
                    running.Remove(controller);
                }
            }
        }
    }
}
