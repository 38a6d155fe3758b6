/*
 * Callbacks for an object's grab and hold phases, each given the acting hand.
 */
using System;

public interface IGrabHandler : IHoldable, IDisposable
{
	void OnGrabStart(IHand hand);

	void OnGrabEnd(IHand hand);

	void OnHoldStart(IHand hand);

	void OnHoldEnd(IHand hand);
}
