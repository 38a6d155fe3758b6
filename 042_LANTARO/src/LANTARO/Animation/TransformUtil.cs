using UnityEngine;

namespace LANTARO.Animation
{
	/// <summary>
	/// Tweens of a transform's pose and of a rect's size, as running animation routines.
	/// </summary>
	public static class TransformUtil
	{
		public static AnimationRoutine DOLocalMove(this Transform transform, Vector3 position, float duration)
		{
			return TweenUtil.Play(new Vector3Interpolator { Getter = () => transform.localPosition, Setter = value => transform.localPosition = value, EndValue = position, Duration = duration });
		}

		public static AnimationRoutine DORotateQuaternion(this Transform transform, Quaternion rotation, float duration)
		{
			return TweenUtil.Play(new QuaternionInterpolator { Getter = () => transform.rotation, Setter = value => transform.rotation = value, EndValue = rotation, Duration = duration });
		}

		/// <summary>
		/// Tweens the rect's size delta toward the x and y of the target.
		/// </summary>
		public static AnimationRoutine DOSizeDelta(RectTransform rectTransform, Vector3 size, float duration)
		{
			return TweenUtil.Play(new Vector3Interpolator { Getter = () => new Vector3(rectTransform.sizeDelta.x, rectTransform.sizeDelta.y, 0f), Setter = value => rectTransform.sizeDelta = new Vector2(value.x, value.y), EndValue = size, Duration = duration });
		}

		/// <summary>
		/// The value on the axis: x for horizontal, y for vertical.
		/// </summary>
		public static Vector3 ToVector3(this RectTransform.Axis axis, float value)
		{
			return axis == RectTransform.Axis.Horizontal ? new Vector3(value, 0f, 0f) : new Vector3(0f, value, 0f);
		}
	}
}
