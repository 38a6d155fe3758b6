/*
 * Base controller that binds to one typed model, listens to that model's change source, and
 * refreshes through OnModelChanged. Initialization runs at most once at a time: from Start, from
 * Awake when auto-initialize is on, or from OnShow. It succeeds only once a model is present,
 * either assigned or supplied by TryGetSerializedModel. While initialized, replacing the model
 * moves the change listener to the new model and raises the page-changed event before
 * OnModelChanged. OnDestroy, and OnHide when auto-dispose is on, drop the listener and call
 * Dispose, after which a later show can initialize again.
 */
namespace LANTARO.Data
{
using System;
using UnityEngine;

public abstract class Controller<T> : ControllerBase, IViewHandle where T : class, IViewComponent
{
    private T model;
    /// <summary>
    /// True from a successful TryInitialize until OnDestroy or an auto-dispose on hide; it prevents
    /// double initialization and gates refresh callbacks.
    /// </summary>
    bool initialized;

    public MonoBehaviour HostBehaviour => this;

    /// <summary>
    /// Setting a model binds the controller to it; before the controller is initialized this
    /// initializes it, after that the pieces get the new model as a model change.
    /// </summary>
    public virtual IViewComponent Model
    {
        get => model;
        set => OnModelReplaced(value);
    }

    public T TypedModel => model;

    public bool IsModelSet { get; private set; }

    MonoBehaviour IViewHandle.ViewBehaviour => HostBehaviour;

    GameObject IViewHandle.ViewObject => gameObject;

    bool IViewHandle.IsBound => IsModelSet;

    private Action<PageWrapper> pageChanged;

    event Action<PageWrapper> IViewHandle.OnModelChanged
    {
        add => pageChanged += value;
        remove => pageChanged -= value;
    }

    /// <summary>
    /// Returns the controller's own model when it is a U. Otherwise it finds an IModelHub: the
    /// model itself, or one in the parents of the model's root object (this object when there is no
    /// model), inactive ones included. It then returns whichever of the hub's browser, dialog list
    /// or toast list is a U, checked in that order, or null.
    /// </summary>
    public U GetModel<U>() where U : class
    {
        if (model is U own)
        {
            return own;
        }
        IModelHub hub = model as IModelHub ?? (model != null ? model.RootObject : gameObject).GetComponentInParent<IModelHub>(true);
        if (hub == null)
        {
            return null;
        }
        return hub.Browser as U ?? hub.DialogList as U ?? hub.ToastList as U;
    }

    protected abstract void OnModelChanged(IViewComponent model);

    protected virtual bool ShouldAutoInitialize => false;

    protected virtual bool ShouldAutoDispose => false;

    protected virtual bool ShouldRefreshOnShow => false;

    protected virtual bool ShouldRefreshOnEnable => false;

    bool IsSceneInvalid => false;

    protected sealed override void Awake()
    {
        if (ShouldAutoInitialize)
        {
            TryInitialize();
        }
    }

    protected sealed override void Start()
    {
        TryInitialize();
    }

    protected sealed override void OnDestroy()
    {
        CancelQueuedRefresh();
        if (initialized)
        {
            initialized = false;
            UninitializeModelReference(model);
            Dispose();
        }
    }

    protected override void OnShow()
    {
        TryInitialize();
        // Refreshes only after a successful initialization, since TryInitialize above may still
        // find no model.
        if (ShouldRefreshOnShow && initialized)
        {
            OnModelChanged(model);
        }
    }

    protected override void OnHide()
    {
        if (ShouldAutoDispose && initialized)
        {
            initialized = false;
            UninitializeModelReference(model);
            Dispose();
        }
    }

    /// <summary>
    /// Initializes once, as soon as there is a model: the assigned one, else the serialized one.
    /// </summary>
    public void TryInitialize()
    {
        if (initialized || IsSceneInvalid)
        {
            return;
        }
        // InitializeModel sets IsModelSet. Without a model the controller stays uninitialized, and
        // the next Start, OnShow or model assignment tries again.
        InitializeModel();
        if (!IsModelSet)
        {
            return;
        }
        initialized = true;
        Initialize();
    }

    private void InitializeModel()
    {
        if (model == null && TryGetSerializedModel(out T serialized))
        {
            model = serialized;
        }
        IsModelSet = model != null;
        if (IsModelSet)
        {
            InitializeModelReference(ref model);
        }
    }

    protected virtual void Initialize()
    {
    }

    protected virtual void Dispose()
    {
    }

    /// <summary>
    /// A bound model told of a change: the controller refreshes from its own model.
    /// </summary>
    private void OnModelDataChanged(IViewComponent model)
    {
        // Changes arriving before initialization or after dispose are ignored. The parameter is
        // not used; the refresh reads the stored model.
        if (initialized)
        {
            pageChanged?.Invoke(new PageWrapper(this.model));
            OnModelChanged(this.model);
        }
    }

    private void OnModelReplaced(IViewComponent model)
    {
        T typed = model as T;
        // Reassigning the same model does nothing. So does assigning a model of another type while
        // none is set, since both sides are then null.
        if (typed == this.model)
        {
            return;
        }
        // Before initialization only the model is stored; TryInitialize then adds the listener
        // through InitializeModel.
        if (!initialized)
        {
            this.model = typed;
            IsModelSet = typed != null;
            TryInitialize();
            return;
        }
        // The old model's listener is removed first so its changes no longer refresh this
        // controller. Assigning null leaves the controller initialized with no model and raises no
        // refresh.
        UninitializeModelReference(this.model);
        this.model = typed;
        IsModelSet = typed != null;
        if (IsModelSet)
        {
            InitializeModelReference(ref this.model);
            pageChanged?.Invoke(new PageWrapper(typed));
            OnModelChanged(typed);
        }
    }

    public void InitializeModelReference<U>(ref U model, bool initialize = true) where U : class, IViewComponent
    {
        // With a null model or initialize set to false, nothing is subscribed.
        if (model != null && initialize)
        {
            model.ModelSource.AddValueListener(OnModelDataChanged);
        }
    }

    public void UninitializeModelReference<U>(U model) where U : class, IViewComponent
    {
        model?.ModelSource.RemoveValueListener(OnModelDataChanged);
    }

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
