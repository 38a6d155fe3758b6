using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BelriTro.Datastructures.Singletons.Runtime;
using UnityEngine;

namespace BelriTro.Core.Imposters;

public class DeferredImposterRenderer : SingletonMonoBehaviour<DeferredImposterRenderer>
{
    /// <summary>
    /// Copying this struct, as storing it in a list does, still leaves the copies pointing at the
    /// same GameObject and RenderTexture objects.
    /// </summary>
    public struct ImposterRenderRequest
    {
        public ImposterSource Source;
        public GameObject Subject;
        public RenderTexture Output;
        public ImposterRenderConfig Config;
        public AssetHandle Callback;

        public ImposterRenderRequest(ImposterSource source, GameObject subject, RenderTexture output,
            ImposterRenderConfig config, AssetHandle callback)
        {
            Source = source;
            Subject = subject;
            Output = output;
            Config = config;
            Callback = callback;
        }
    }

    private static ImposterTextureCache<ImposterRenderRequest, RenderTexture> _textureCache;
    /// <summary>
    /// Static, so every instance shares one pending list, and the list outlives the destruction of
    /// any single component.
    /// </summary>
    private static readonly List<ImposterRenderRequest> _pendingRequests = [];
    protected override void Awake()
    {
        
    }

    protected override void OnDestroy()
    {
        
    }
    
    public static Task QueueRenderPreMadeImposterToTexture(GameObject imposterObject, RenderTexture output,
        ImposterRenderConfig config, AssetHandle callback, CancellationToken cancellationToken, bool allowDeferral = true)
    {
        return null;
    }
    
    private static Task<RenderTexture> RenderRequestAsync(ImposterRenderRequest request, CancellationToken cancellationToken)
    {
        return null;
    }
    
    /// <summary>
    /// A getter-only static auto-property can be assigned only in its initializer or in the static
    /// constructor below.
    /// </summary>
    private static int QueuedRenderCount { get; }
    
    static DeferredImposterRenderer()
    {
    }
}
