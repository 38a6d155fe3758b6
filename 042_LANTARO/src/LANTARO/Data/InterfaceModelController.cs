namespace LANTARO.Data
{
using UnityEngine;

/// <summary>
/// Model is resolved as an interface type; a plain class model is never accepted.
/// </summary>
public abstract class InterfaceModelController<TModel> : CompositeController<TModel>
    where TModel : class, IViewComponent
{
    [Tooltip("Overrides using the serialized Model property for single TInterfaceModel cases. The ModelObject instance must inherit the TInterfaceModel interface.")]
    [SerializeField]
    bool overrideModelObject = default;

    [SerializeField]
    GameObject modelObjectOverride = default;

    /// <summary>
    /// Sealed, so no subclass can allow a model that is not an interface type.
    /// </summary>
    protected sealed override bool SupportsNonInterfaceModelTypes => false;

    /// <summary>
    /// With the override on, the model is the TModel on modelObjectOverride; else there is none.
    /// </summary>
    protected override bool TryGetSerializedModel(out TModel model)
    {
        model = overrideModelObject && modelObjectOverride != null ? modelObjectOverride.GetComponent<TModel>() : default;
        return model != null;
    }
}
}
