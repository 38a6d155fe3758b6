/*
 * Declares creation of tweeners for floats, Vector3s and Colors through getter and setter pairs,
 * for Transform position, rotation and scale, and of sequences; every method takes an optional
 * Behaviour owner.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

public interface ITweenFactory
{
	/// <summary>
	/// The Optional attribute lets callers omit owner, and the compiler then passes null for this
	/// Behaviour parameter.
	/// </summary>
	ITweener TweenFloat(Func<float> getter, Action<float> setter, float endValue, float duration, EaseType ease, [Optional] Behaviour owner);

	ITweener TweenVector3(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration, EaseType ease, [Optional] Behaviour owner);

	ITweener TweenColor(Func<Color> getter, Action<Color> setter, Color endValue, float duration, EaseType ease, [Optional] Behaviour owner);

	ITweener TweenPosition(Transform target, Vector3 position, float duration, EaseType ease, [Optional] Behaviour owner);

	ITweener TweenRotation(Transform target, Quaternion rotation, float duration, EaseType ease, [Optional] Behaviour owner);

	ITweener TweenScale(Transform target, Vector3 scale, float duration, EaseType ease, [Optional] Behaviour owner);

	ISequence CreateSequence([Optional] Behaviour owner);
}
