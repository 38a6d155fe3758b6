/*
 * Gives the color transition a fixed color, set in the inspector, as its target.
 */
using System;
using UnityEngine;

namespace LANTARO.Animation
{
    [Serializable]
    [TransitionMarker]
    public class ColorAbsoluteTransition : ColorTransition
    {
        [SerializeField]
        private Color color;

        protected override Color TargetColor => color;
    }
}
