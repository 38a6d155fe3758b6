namespace LANTARO.Theme;

using BelriTro.Analytics;
using BelriTro.Audio;
using BelriTro.GameSystems.Interfaces;
using System.Collections.Generic;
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

    private readonly HashSet<object> loadingSFXRequests = new HashSet<object>();
    private SFXAudioSource loadingSource;
    /// <summary>
    /// When the requests last went from none to some, or from some to none.
    /// </summary>
    private float loadingSFXChangedAt;
    private float loadingSFXStartedAt;
    private float? loadingSFXStoppingAt;
    /// <summary>
    /// Set when a sound ran its maximum length; no new one starts until the requests are gone.
    /// </summary>
    private bool loadingSFXCapped;
    private float depthVelocity;
    private Palette appliedPalette;
    private BelriTroAudioClip lastFlavorClip;

    /// <summary>
    /// The override when it is on, else the palette of the root above this one (null at the top).
    /// </summary>
    public Palette ActivePalette
    {
        get
        {
            if (IsOverrideEnabled)
            {
                return paletteOverride;
            }
            PaletteTheme outer = transform.parent != null ? transform.parent.GetComponentInParent<PaletteTheme>() : null;
            return outer != null ? outer.ActivePalette : null;
        }
    }

    public bool IsOverrideEnabled => usePaletteOverride && paletteOverride != null;

    /// <summary>
    /// The depth the UI under this root stands at, moving to the palette's depth over about
    /// GeneralTransitionTime while depth is used, else to 0.
    /// </summary>
    public float CurrentDepthValue => animatedDepth ?? 0f;

    /// <summary>
    /// How much the themes below widen and shorten their cells: the current depth.
    /// </summary>
    public float SizeOffset => CurrentDepthValue;

    private void Awake()
    {
        PaletteChangeEvent ??= new PaletteChangeNotifier();
        contentLoadingAudioPalette = Service.Audio.ContentLoadingAudioPalette;
    }

    private void OnDestroy()
    {
        loadingSFXRequests.Clear();
        if (loadingSource != null)
        {
            loadingSource.Stop();
        }
    }

    /// <summary>
    /// Gives the themes below a new palette when it changes, moves the depth, and starts or
    /// stops the loading sound.
    /// </summary>
    private void Update()
    {
        Palette palette = ActivePalette;
        if (palette != appliedPalette)
        {
            appliedPalette = palette;
            PaletteChangeEvent.Invoke(palette);
        }
        float targetDepth = useDepth && palette != null ? palette.Depth : 0f;
        animatedDepth = animatedDepth.HasValue ? Mathf.SmoothDamp(animatedDepth.Value, targetDepth, ref depthVelocity, GeneralTransitionTime, float.PositiveInfinity, Time.deltaTime) : targetDepth;
        UpdateLoadingSFX();
    }

    /// <summary>
    /// While any request stands, the loading sound starts after the start delay and fades in;
    /// it fades out after the stop delay once none stands, or when it ran its maximum length.
    /// </summary>
    private void UpdateLoadingSFX()
    {
        ContentLoadingAudioPaletteAsset palette = contentLoadingAudioPalette;
        float now = Time.time;
        if (palette == null)
        {
            return;
        }
        if (loadingSource == null || !loadingSource.Source.isPlaying)
        {
            if (loadingSFXRequests.Count > 0 && !loadingSFXCapped && now - loadingSFXChangedAt >= palette.LoadingSFXStartDelay && palette.TryGetAudioClips(out BelriTroAudioClip[] clips))
            {
                if (loadingSource == null)
                {
                    loadingSource = gameObject.AddComponent<SFXAudioSource>();
                }
                loadingSource.Play(clips[Random.Range(0, clips.Length)], true);
                loadingSFXStartedAt = now;
                loadingSFXStoppingAt = null;
            }
            else
            {
                return;
            }
        }
        if (loadingSFXStoppingAt == null)
        {
            if (now - loadingSFXStartedAt >= palette.MaxLoadingSFXLength)
            {
                loadingSFXCapped = true;
                loadingSFXStoppingAt = now;
            }
            else if (loadingSFXRequests.Count == 0 && now - loadingSFXChangedAt >= palette.LoadingSFXStopDelay)
            {
                loadingSFXStoppingAt = now;
            }
        }
        float volume = palette.FadeInDuration > 0f ? Mathf.Clamp((now - loadingSFXStartedAt) / palette.FadeInDuration, 0f, 1f) : 1f;
        if (loadingSFXStoppingAt.HasValue)
        {
            float fadeOut = palette.FadeOutDuration > 0f ? 1f - (now - loadingSFXStoppingAt.Value) / palette.FadeOutDuration : 0f;
            if (fadeOut <= 0f)
            {
                loadingSource.Stop();
                return;
            }
            volume = Mathf.Clamp(volume < fadeOut ? volume : fadeOut, 0f, 1f);
        }
        loadingSource.Source.volume = volume;
    }

    public void AddLoadingSFXRequest(object loadingSFXSource)
    {
        if (loadingSFXRequests.Add(loadingSFXSource) && loadingSFXRequests.Count == 1)
        {
            loadingSFXChangedAt = Time.time;
            loadingSFXCapped = false;
        }
    }

    public void RemoveLoadingSFXRequest(object loadingSFXSource)
    {
        if (loadingSFXRequests.Remove(loadingSFXSource) && loadingSFXRequests.Count == 0)
        {
            loadingSFXChangedAt = Time.time;
        }
    }

    /// <summary>
    /// Plays one clip of the pool as a one-shot, another than the last one played when the pool
    /// holds more.
    /// </summary>
    public void Play2DUIFlavorSFX(BelriTroAudioClip[] clipPool)
    {
        if (clipPool == null || clipPool.Length == 0)
        {
            return;
        }
        int index = Random.Range(0, clipPool.Length);
        if (clipPool[index] == lastFlavorClip && clipPool.Length > 1)
        {
            index = (index + 1 + Random.Range(0, clipPool.Length - 1)) % clipPool.Length;
        }
        lastFlavorClip = clipPool[index];
        Service.Audio.PlayOneShotAudio(lastFlavorClip, null);
    }
}
