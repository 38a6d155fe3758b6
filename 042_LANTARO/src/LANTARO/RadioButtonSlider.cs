using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO
{
    /// <summary>
    /// Slider whose range is shown as labelled notches, one per entry in labels.
    /// </summary>
    public class RadioButtonSlider : Slider
    {
        [SerializeField]
        private string minValueLabelText;

        [SerializeField]
        private TextMeshProUGUI minValueLabel;

        [SerializeField]
        private string maxValueLabelText;

        [SerializeField]
        private TextMeshProUGUI maxValueLabel;

        [SerializeField]
        protected GameObject labelPrefab;

        [SerializeField]
        protected GameObject labelContainer;

        [SerializeField]
        protected GameObject notchPrefab;

        [SerializeField]
        protected GameObject notchContainer;

        [SerializeField]
        protected float notchSize;

        [SerializeField]
        private TextMeshProUGUI currentValueLabel;

        [SerializeField]
        protected List<string> labels;

        /// <summary>
        /// Readonly fields are not serialized by Unity.
        /// </summary>
        private readonly ChangeEventSource changeEvents;

        /// <summary>
        /// Spawned label and notch instances are tracked here so they can be destroyed on rebuild.
        /// </summary>
        protected readonly List<GameObject> LabelObjects;

        protected readonly List<GameObject> NotchObjects;
    }
}
