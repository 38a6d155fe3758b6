using System.Collections.Generic;
using UnityEngine;
using LANTARO.Theme;

namespace LANTARO.Animation
{
    /// <summary>
    /// Runs the transitions in its list as one transition and also accepts a received GameObject
    /// through IObjectReceiver.
    /// </summary>
    [System.Serializable]
    [TransitionMarker]
    public class TransitionGroup : TransitionImplementation, IObjectReceiver
    {
        /// <summary>
        /// Serialized list edited in the inspector; it may be empty.
        /// </summary>
        [SerializeField]
        private List<Transition> transitions;

        public void Accept(GameObject receivedObject)
        {
        }

        protected override void Initialize()
        {
        }

        protected override void Dispose()
        {
        }

        protected override AnimationRoutine Execute()
        {
            return default;
        }

        public override void Reset()
        {
        }
    }
}
