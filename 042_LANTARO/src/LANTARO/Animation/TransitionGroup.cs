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

        /// <summary>
        /// Hands the object on to the steps that receive one.
        /// </summary>
        public void Accept(GameObject receivedObject)
        {
            foreach (Transition transition in transitions)
            {
                (transition.Implementation as IObjectReceiver)?.Accept(receivedObject);
            }
        }

        protected override void Initialize()
        {
            foreach (Transition transition in transitions)
            {
                transition.InitializeWith(MonoBehaviour);
            }
        }

        protected override void Dispose()
        {
            foreach (Transition transition in transitions)
            {
                transition.Stop(false);
            }
        }

        /// <summary>
        /// Starts every step at once; the group ends when the last of them ends.
        /// </summary>
        protected override AnimationRoutine Execute()
        {
            return new AnimationRoutine(transitions.ConvertAll(transition => transition.Run()));
        }

        public override void Reset()
        {
            foreach (Transition transition in transitions)
            {
                transition.Reset();
            }
        }
    }
}
