using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// Base of the view models: a component whose controllers bind to it through ModelSource and
    /// refresh when it notifies a change.
    /// </summary>
    public abstract class ModelBase : MonoBehaviour, IViewComponent, IEntityState
    {
        private ObservableValue<ModelBase> modelSource;
        private ChangeEventSource header;
        private ChangeEventSource footer;
        private ChangeEventSource owner;

        /// <summary>
        /// Raised before the controllers hear of a change; Footer is raised after them.
        /// </summary>
        public ChangeEventSource Header => header ??= new ChangeEventSource();

        public ChangeEventSource Footer => footer ??= new ChangeEventSource();

        public ChangeEventSource Owner => owner ??= new ChangeEventSource();

        /// <summary>
        /// Holds this model; its listeners hear each change.
        /// </summary>
        public ObservableValue<ModelBase> ModelSource => modelSource ??= new ObservableValue<ModelBase>(this);

        public virtual bool IsVisible => isActiveAndEnabled;

        public virtual bool IsInteractable => IsVisible;

        public GameObject RootObject => gameObject;

        /// <summary>
        /// A view model lives on this client.
        /// </summary>
        public bool IsLocal => true;

        /// <summary>
        /// Tells the bound controllers that this model's data changed.
        /// </summary>
        protected void NotifyChanged()
        {
            Header.Invoke();
            ModelSource.Value = this;
            Footer.Invoke();
        }
    }
}
