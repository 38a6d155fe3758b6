/*
 * Declares tween control: chainable start, update and rewind callbacks, a Completed event,
 * seeking, duration lookup and Kill.
 */
using System;

public interface ITween
{
	event Action Completed;

	ITween OnStart(Action callback);

	ITween OnUpdate(Action callback, bool immediate = false);

	ITween OnRewind(Action callback);

	TweenInfo ToTweenInfo();

	bool TrySeek(float time);

	float GetDuration();

	void Kill();
}
