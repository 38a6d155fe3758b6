/*
 * Serialized audio palette asset that adds a clip pool for item recycling and a minimum interval
 * for the recycling sound.
 */
namespace LANTARO.Theme;

using System.Linq;
using BelriTro.Audio;
using BelriTro.Datastructures;
using BelriTro.NoEngine.DataStructures;
using UnityEngine;

public class RecyclingAudioPaletteAsset : BaseAudioPaletteAsset
{
    [SerializeField]
    [Header("Recycling Properties")]
    private BelriTroAudioClipPoolConfig itemRecycledAudioClipPoolConfig;
    [SerializeField]
    [Header("Recycling Properties")]
    [Tooltip("The timer to prevent the recycling sound from playing too quickly")]
    private float minimumTimeIntervalForRecycleSFX = 0.05f;

    public float MinimumTimeIntervalForRecycleSFX => minimumTimeIntervalForRecycleSFX;

    public bool TryGetRecycledClips(
        out BelriTroAudioClip[] recycleAudioClipPoolConfig)
    {
        recycleAudioClipPoolConfig = this.itemRecycledAudioClipPoolConfig.audioClips;
        // The out value is assigned either way, so it is null whenever this returns false.
        return this.itemRecycledAudioClipPoolConfig.audioClips != null;
    }
}
