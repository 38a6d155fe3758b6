// Stand-in for UnityEngine.AnimationCurve: keys evaluated as the engine does, a cubic Hermite
// segment between two keys from their value and tangents, clamped before the first and after the
// last key.
using System;

namespace UnityEngine
{
	[Serializable]
	public class AnimationCurve
	{
		[SerializeField]
		private Keyframe[] m_Curve;

		public AnimationCurve(params Keyframe[] keys)
		{
			m_Curve = keys;
		}

		/// <summary>A straight line from (timeStart, valueStart) to (timeEnd, valueEnd).</summary>
		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			if (timeStart == timeEnd)
			{
				return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f));
			}
			float tangent = (valueEnd - valueStart) / (timeEnd - timeStart);
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
		}

		public float Evaluate(float time)
		{
			if (m_Curve == null || m_Curve.Length == 0)
			{
				return 0f;
			}
			if (time <= m_Curve[0].time)
			{
				return m_Curve[0].value;
			}
			for (int i = 1; i < m_Curve.Length; i++)
			{
				Keyframe k0 = m_Curve[i - 1];
				Keyframe k1 = m_Curve[i];
				if (time > k1.time)
				{
					continue;
				}
				// An infinite tangent makes the segment a step that holds the first key's value.
				if (float.IsInfinity(k0.outTangent) || float.IsInfinity(k1.inTangent))
				{
					return k0.value;
				}
				float dt = k1.time - k0.time;
				float t = (time - k0.time) / dt;
				float t2 = t * t;
				float t3 = t2 * t;
				return (2f * t3 - 3f * t2 + 1f) * k0.value + (t3 - 2f * t2 + t) * k0.outTangent * dt
					+ (t3 - t2) * k1.inTangent * dt + (-2f * t3 + 3f * t2) * k1.value;
			}
			return m_Curve[m_Curve.Length - 1].value;
		}
	}
}
