namespace LANTARO.Data
{
using System;
using UnityEngine;

/// <summary>
/// Base for all model-bound controllers; T must be a reference type implementing IViewComponent.
/// </summary>
public abstract class Controller<T> : ControllerBase, IViewHandle where T : class, IViewComponent
{
    private T model;
    bool initialized;

    public MonoBehaviour HostBehaviour => null;

    public virtual IViewComponent Model
    {
        get => null;
        set { }
    }

    /// <summary>
    /// Returns the stored field directly, without going through the virtual Model property.
    /// </summary>
    public T TypedModel => model;

    public bool IsModelSet { get; private set; }

    /// <summary>
    /// Explicit members keep the IViewHandle view off the public surface of the class.
    /// </summary>
    MonoBehaviour IViewHandle.ViewBehaviour => HostBehaviour;

    bool IViewHandle.IsBound => IsModelSet;

    protected abstract void OnModelChanged(IViewComponent model);

    protected virtual bool ShouldAutoInitialize => false;

    protected virtual bool ShouldAutoDispose => false;

    protected virtual bool ShouldRefreshOnShow => false;

    protected virtual bool ShouldRefreshOnEnable => false;

    bool IsSceneInvalid => false;

    /// <summary>
    /// Lifecycle methods are sealed, so subclasses extend Initialize and Dispose instead of Unity's
    /// messages.
    /// </summary>
    protected sealed override void Awake()
    {
    }

    protected sealed override void Start()
    {
    }

    protected sealed override void OnDestroy()
    {
    }

    protected override void OnShow()
    {
    }

    protected override void OnHide()
    {
    }

    public void TryInitialize()
    {
    }

    private void InitializeModel()
    {
    }

    protected virtual void Initialize()
    {
    }

    protected virtual void Dispose()
    {
    }

    private void OnModelDataChanged(IViewComponent model)
    {
    }

    private void OnModelReplaced(IViewComponent model)
    {
    }

    /// <summary>
    /// Takes the model by ref so the caller's field itself is handed in; initialize defaults to
    /// true.
    /// </summary>
    public void InitializeModelReference<U>(ref U model, bool initialize = true) where U : class, IViewComponent
    {
    }

    public void UninitializeModelReference<U>(U model) where U : class, IViewComponent
    {
    }

    /// <summary>
    /// Default has no serialized model; returns false with model set to null.
    /// </summary>
    protected virtual bool TryGetSerializedModel(out T model)
    {
        model = null;
        return false;
    }

    protected void RegisterComponentType(Type componentType)
    {
    }
}
}
