// Stand-in for UnityEngine.UI.Slider: a value clamped to [minValue, maxValue]; a change made
// through value calls onValueChanged, SetValueWithoutNotify does not.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Slider : Selectable
	{
		[Serializable]
		public class SliderEvent : UnityEvent<float>
		{
		}

		[SerializeField]
		private float m_MinValue;

		[SerializeField]
		private float m_MaxValue = 1f;

		[SerializeField]
		private float m_Value;

		public SliderEvent onValueChanged { get; set; } = new SliderEvent();

		public float minValue
		{
			get => m_MinValue;
			set
			{
				m_MinValue = value;
				Set(m_Value, true);
			}
		}

		public float maxValue
		{
			get => m_MaxValue;
			set
			{
				m_MaxValue = value;
				Set(m_Value, true);
			}
		}

		public virtual float value
		{
			get => m_Value;
			set => Set(value, true);
		}

		public virtual void SetValueWithoutNotify(float input)
		{
			Set(input, false);
		}

		protected virtual void Set(float input, bool sendCallback)
		{
			// No whole-number rounding happens here, unlike Unity's Slider, which rounds the
			// clamped value when wholeNumbers is set.
			float clamped = Math.Clamp(input, Math.Min(m_MinValue, m_MaxValue), Math.Max(m_MinValue, m_MaxValue));
			if (m_Value == clamped)
			{
				return;
			}
			m_Value = clamped;
			if (sendCallback)
			{
				onValueChanged.Invoke(clamped);
			}
		}
	}
}
