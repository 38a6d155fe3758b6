/*
 * Declares a tween built from other tweens; each builder method returns the sequence, so calls can
 * be chained.
 */
using System;
using System.Collections.Generic;

public interface ISequence : ITween
{
	ISequence Append(ITween tween);

	ISequence Append(Func<ITween> tweenFactory);

	ISequence Join(IEnumerable<ITween> tweens);

	ISequence Join(params ITween[] tweens);

	ISequence SetDelay(float delay);
}
