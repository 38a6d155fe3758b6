/*
 * Describes one node in a tree of audio mixer groups, reachable upward through Parent and downward
 * through Children.
 */
using System.Collections.Generic;
using UnityEngine.Audio;

public interface IAudioMixerNode
{
    AudioMixerGroup MixerGroup
    {
        get;
    }

    IAudioMixerNode Parent
    {
        get;
    }

    IReadOnlyList<IAudioMixerNode> Children
    {
        get;
    }

    string NodeName
    {
        get;
    }
}
