/*
 * Holds two serializable float durations: one for fading to black and one for fading back to the
 * camera.
 */
using System;

namespace BelriTro.Cameras.Effects;

[Serializable]
public class CameraFadeOptions
{
    public float FadeToBlackDuration;
    public float FadeToCameraDuration;
}
