/*
 * Supplies a list of ring layers, set in the inspector, as the fixed target for the ring
 * transition.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LANTARO.Animation
{
    [Serializable]
    [TransitionMarker]
    public class RingsAbsoluteTransition : RingsTransition
    {
        [SerializeField]
        private List<UIRings.RingLayer> ringLayers;

        protected override IReadOnlyList<UIRings.RingLayer> TargetRingLayers => ringLayers;
    }
}
