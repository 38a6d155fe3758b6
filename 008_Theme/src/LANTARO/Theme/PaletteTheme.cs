namespace LANTARO.Theme;

using BelriTro.Analytics;
using BelriTro.Audio;
using BelriTro.GameSystems.Interfaces;
using UnityEngine;

public class PaletteTheme : MonoBehaviour
{
    /// <summary>
    /// Fixed string keys. Renaming them changes the key text that any lookup using them will match.
    /// </summary>
    private const string WatchLayer = "watch_layer";
    private const string DepthMultiplier = "depth_multiplier";
    private const float GeneralTransitionTime = 1f;
    /// <summary>
    /// Minimum gap between recycle effects in this component, kept separate from the serialized
    /// interval on the recycling palette asset.
    /// </summary>
    private const float MinimumTimeBetweenRecycleFX = 0.001f;

    [SerializeField]
    private bool usePaletteOverride;
    [SerializeField]
    private Palette paletteOverride;

    /// <summary>
    /// Public field rather than a property, so other components can assign the notifier directly.
    /// </summary>
    public PaletteChangeNotifier PaletteChangeEvent;

    [SerializeField]
    private bool useDepth;

    private PaletteLayerHandle layerHandle;

    /// <summary>
    /// Nullable so that "no value set" stays distinct from a real value of zero.
    /// </summary>
    private float? animatedHue = null;
    private float? animatedDepth = null;
    private float? animatedDisplacement = null;
    private float animatedDepthModifier;
    private float animatedHueness;
    private float sfxPitchSequence;
    private float sfxDepthSequence;

    /// <summary>
    /// Readonly, so this timing source can only be assigned by a constructor or initializer.
    /// </summary>
    private readonly SfxTimingSource sfxTimingSource;
    private SFXAudioSource sourceIntoBag;
    private SFXAudioSource sourceOutOfBag;

    private ContentLoadingAudioPaletteAsset contentLoadingAudioPalette;
    private AudioPaletteKind audioPaletteKind;

    public Palette ActivePalette => null;

    public bool IsOverrideEnabled => false;

    public float CurrentDepthValue => 0f;

    private void Awake()
    {
    }

    private void OnDestroy()
    {
    }

    private void Update()
    {
    }

    public void AddLoadingSFXRequest(object loadingSFXSource)
    {
    }

    public void RemoveLoadingSFXRequest(object loadingSFXSource)
    {
    }

    public void Play2DUIFlavorSFX(BelriTroAudioClip[] clipPool)
    {
    }
}
