/*
 * Creates a tween of a given duration that feeds each update value to a callback.
 */
using System;
using Il2CppDummyDll;

public interface ITweenFactory
{
    // Methods

    IDisposable CreateTween(float duration, Action<float> onUpdate, bool startImmediately = true);
}
