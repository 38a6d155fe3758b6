/*
 * Renders a game object through an orthographic camera into a render texture, sharing one render
 * task per request through a static cache. The first caller for a request either renders it at
 * once or, when no renderer instance exists and deferral is allowed, parks it until the
 * singleton's Awake renders it. Each render uses a temporary copy whose preparers adjust the
 * camera context; the copy and camera are then destroyed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BelriTro.Datastructures.Singletons.Runtime;
using UnityEngine;

namespace BelriTro.Core.Imposters;

public class DeferredImposterRenderer : SingletonMonoBehaviour<DeferredImposterRenderer>
{
    /// <summary>
    /// Holds everything one render needs and serves as the key passed to the texture cache.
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
    /// This list is static so requests can wait before any renderer exists. Each request keeps its
    /// own token, which is checked only when Awake renders it.
    /// </summary>
    private static readonly List<(ImposterRenderRequest Request, CancellationToken Token)> _pendingRequests = [];
    /// <summary>
    /// Renders the requests that waited for a renderer.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        // A duplicate renderer leaves the queue alone, so only the surviving instance flushes
        // pending requests.
        if (Instance != this)
        {
            return;
        }
        (ImposterRenderRequest Request, CancellationToken Token)[] pending = _pendingRequests.ToArray();
        _pendingRequests.Clear();
        foreach ((ImposterRenderRequest request, CancellationToken token) in pending)
        {
            _textureCache.Complete(request, RenderRequestAsync(request, token));
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
    
    /// <summary>
    /// Renders the object into output through the cache: the same request again shares the render.
    /// With no renderer in the scene and deferral allowed, the request waits until one awakes.
    /// </summary>
    public static Task QueueRenderPreMadeImposterToTexture(GameObject imposterObject, RenderTexture output,
        ImposterRenderConfig config, AssetHandle callback, CancellationToken cancellationToken, bool allowDeferral = true)
    {
        ImposterRenderRequest request = new ImposterRenderRequest(ImposterSource.PreMade, imposterObject, output, config, callback);
        // Only the caller that adds the request starts or parks the render; every caller gets back
        // the task from GetOrAdd.
        Task<RenderTexture> task = _textureCache.GetOrAdd(request, out bool added);
        if (added)
        {
            if (Instance == null && allowDeferral)
            {
                _pendingRequests.Add((request, cancellationToken));
            }
            else
            {
                // This runs straight away even with no instance, since rendering uses only static
                // calls; passing allowDeferral as false forces this path.
                _textureCache.Complete(request, RenderRequestAsync(request, cancellationToken));
            }
        }
        return task;
    }
    
    /// <summary>
    /// Renders a copy of the subject, readied by its imposter preparers, with an orthographic camera
    /// aimed at the output; the copy, the camera and the preparers' temporary materials go after.
    /// </summary>
    private static Task<RenderTexture> RenderRequestAsync(ImposterRenderRequest request, CancellationToken cancellationToken)
    {
        // A token cancelled before the render starts yields a cancelled task without creating any
        // objects.
        if (cancellationToken.IsCancellationRequested)
        {
            return Task.FromCanceled<RenderTexture>(cancellationToken);
        }
        // Preparers act on this copy, so the original subject is left unchanged.
        GameObject subject = Instantiate(request.Subject);
        GameObject cameraObject = new GameObject("Imposter Camera");
        try
        {
            ImposterContext context = new ImposterContext
            {
                CameraPoint = request.Config.CameraPoint,
                OrthographicSize = request.Config.OrthographicSize
            };
            // Inactive children are included. Preparers may change the context, so they must run
            // before the camera reads it.
            foreach (IImposterPreparer preparer in subject.GetComponentsInChildren<IImposterPreparer>(true))
            {
                preparer.PrepareImposter(context);
            }
            Camera camera = cameraObject.AddComponent<Camera>();
            camera.transform.localPosition = context.CameraPoint.Position;
            camera.transform.localRotation = context.CameraPoint.Rotation;
            camera.orthographic = true;
            camera.orthographicSize = context.OrthographicSize;
            camera.targetTexture = request.Output;
            // Render is synchronous, so the returned task is already complete.
            camera.Render();
            return Task.FromResult(request.Output);
        }
        catch (Exception exception)
        {
            // Failures come back as a faulted task instead of being thrown to the caller.
            return Task.FromException<RenderTexture>(exception);
        }
        finally
        {
            // This runs on success and failure alike. Immediate destruction removes the copy
            // before a following render in the Awake loop.
            DestroyImmediate(cameraObject);
            DestroyImmediate(subject);
            ImposterBehaviorMaterialAlpha.CleanUp();
        }
    }
    
    private static int QueuedRenderCount { get; }
    
    static DeferredImposterRenderer()
    {
        _textureCache = new ImposterTextureCache<ImposterRenderRequest, RenderTexture>();
    }
}
