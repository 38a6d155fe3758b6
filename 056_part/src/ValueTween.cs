using System;

/// <summary>
/// A tween of one value: reads its start through the getter when it first moves, blends toward
/// EndValue over Duration and hands each step to the setter. Subclasses supply the read and blend
/// steps for their type.
/// </summary>
public abstract class ValueTween<T> : ITweener
{
	private T _startValue;

	private bool _started;

	public Func<T> Getter { get; set; }

	public Action<T> Setter { get; set; }

	public T EndValue { get; set; }

	public float Duration { get; set; }

	protected abstract T ReadValue();

	protected abstract T Interpolate(T from, T to, float t);

	/// <summary>
	/// Sets the value it has at the given time from the start; false, and nothing set, when the
	/// time lies outside the tween.
	/// </summary>
	public bool TrySeek(float time)
	{
		if (time < 0f || time > Duration)
		{
			return false;
		}
		if (!_started)
		{
			_startValue = ReadValue();
			_started = true;
		}
		Setter(Interpolate(_startValue, EndValue, Duration > 0f ? time / Duration : 1f));
		return true;
	}
}
