using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// A composite controller whose model may be set in the inspector.
    /// </summary>
    public abstract class ModelController<T> : CompositeController<T> where T : class, IViewComponent
    {
        [SerializeField]
        private T serializedModel;

        protected override bool TryGetSerializedModel(out T model)
        {
            model = serializedModel;
            return model != null;
        }
    }
}
