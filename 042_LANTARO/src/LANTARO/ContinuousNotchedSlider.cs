/*
 * A slider whose positions are whole indices into a list of floats, stepping by 1 from 0 to the
 * last index, with each notch at its index. Values and Labels are two views of that list, and
 * setting either refreshes the notches.
 */
using System.Collections.Generic;
using System.Linq;

namespace LANTARO
{
    public class ContinuousNotchedSlider : RadioButtonSlider
    {
        [UnityEngine.SerializeField] private List<float> values;
        
        public List<float> Values
        {
            get => values;
            set
            {
                values = value;
                RefreshNotches();
            }
        }

        public List<string> Labels
        {
            // Labels are rebuilt on each read with one decimal, so 4 reads as "4.0".
            get => Values.Select(val => val.ToString("F1")).ToList();
            set
            {
                Values = value.Select(float.Parse).ToList();
                RefreshNotches();
            }
        }

        protected override void Awake()
        {
            Labels = new List<string>() {"4", "5", "6", "7"};
            textConvert = val => values[(int) val].ToString("F2");
            base.Awake();
        }

        protected override void OnValueUpdated(float value)
        {
            return;
        }

        protected override void RefreshLayout()
        {
            // Four values give positions 0 to 3.
            sliderMax = Values.Count - 1;
            snapAmt = 1f;
        }

        protected override float GetNotchPosition(int index)
        {
            // The slider's value is an index into values, so the notch of a value sits at its index.
            return index;
        }
    }
}
