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
        private readonly ChangeEventSource changeEvents = new ChangeEventSource();

        /// <summary>
        /// Spawned label and notch instances are tracked here so they can be destroyed on rebuild.
        /// </summary>
        protected readonly List<GameObject> LabelObjects = new List<GameObject>();

        protected readonly List<GameObject> NotchObjects = new List<GameObject>();

        /// <summary>
        /// The text of a slider value, for the current value's and the notches' labels.
        /// </summary>
        protected System.Func<float, string> textConvert;

        /// <summary>
        /// The slider's top value and the step its value snaps to (no snapping at 0).
        /// </summary>
        protected float sliderMax;

        protected float snapAmt;

        /// <summary>
        /// Heard after each change of the value.
        /// </summary>
        public ChangeEventSource ChangeEvents => changeEvents;

        protected override void Awake()
        {
            base.Awake();
            textConvert ??= val => labels[(int)val];
            onValueChanged.AddListener(OnValueUpdated);
            RefreshNotches();
        }

        protected override void Set(float input, bool sendCallback)
        {
            base.Set(snapAmt > 0f ? Mathf.Round(input / snapAmt) * snapAmt : input, sendCallback);
        }

        /// <summary>
        /// Shows the value in the current value's label and tells ChangeEvents.
        /// </summary>
        protected virtual void OnValueUpdated(float value)
        {
            if (currentValueLabel != null)
            {
                currentValueLabel.text = textConvert(value);
            }
            changeEvents.Invoke();
        }

        /// <summary>
        /// One step per label: n labels give a range of 0 to n - 1.
        /// </summary>
        protected virtual void RefreshLayout()
        {
            sliderMax = labels.Count - 1;
            snapAmt = 1f;
        }

        /// <summary>
        /// The slider value that the notch at the index stands for.
        /// </summary>
        protected virtual float GetNotchPosition(int index)
        {
            return index * snapAmt;
        }

        /// <summary>
        /// Rebuilds a notch and a label for each step along the track, each placed at its value's
        /// share of the track's width; before Awake there is nothing to build with.
        /// </summary>
        public void RefreshNotches()
        {
            if (textConvert == null)
            {
                return;
            }
            RefreshLayout();
            minValue = 0f;
            maxValue = sliderMax;
            foreach (GameObject spawned in LabelObjects)
            {
                Destroy(spawned);
            }
            foreach (GameObject spawned in NotchObjects)
            {
                Destroy(spawned);
            }
            LabelObjects.Clear();
            NotchObjects.Clear();
            int count = snapAmt > 0f ? Mathf.RoundToInt(sliderMax / snapAmt) + 1 : 0;
            for (int i = 0; i < count; i++)
            {
                float position = GetNotchPosition(i);
                NotchObjects.Add(SpawnAt(notchPrefab, notchContainer, position));
                GameObject label = SpawnAt(labelPrefab, labelContainer, position);
                label.GetComponentInChildren<TMP_Text>().text = textConvert(position);
                LabelObjects.Add(label);
            }
            if (minValueLabel != null)
            {
                minValueLabel.text = minValueLabelText;
            }
            if (maxValueLabel != null)
            {
                maxValueLabel.text = maxValueLabelText;
            }
            if (currentValueLabel != null)
            {
                currentValueLabel.text = textConvert(value);
            }
        }

        private GameObject SpawnAt(GameObject prefab, GameObject container, float position)
        {
            GameObject instance = Instantiate(prefab, container.transform);
            RectTransform track = container.GetComponent<RectTransform>();
            float width = track != null ? track.sizeDelta.x : 0f;
            float share = maxValue > minValue ? (position - minValue) / (maxValue - minValue) : 0f;
            instance.transform.localPosition = new Vector3((share - 0.5f) * width, 0f, 0f);
            RectTransform rect = instance.GetComponent<RectTransform>();
            if (rect != null && prefab == notchPrefab)
            {
                rect.sizeDelta = new Vector2(notchSize, notchSize);
            }
            return instance;
        }
    }
}
