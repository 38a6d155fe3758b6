using System.Collections.Generic;
using LANTARO.Dialogs;

namespace LANTARO.Data
{
    /// <summary>
    /// The view model of one dynamic UI element: it holds the element's data (Element) and tells
    /// its controllers each time that data is set or refreshed, with a new Version.
    /// </summary>
    public abstract class DynamicUIElementModel<T> : ModelBase, IWeightedItemList where T : ElementBinding
    {
        private T element;

        private readonly Dictionary<IScreenLifecycle, float> weights = new Dictionary<IScreenLifecycle, float>();

        /// <summary>
        /// Setting the data refreshes the model.
        /// </summary>
        public T Element
        {
            get => element;
            set
            {
                element = value;
                ForceRefresh();
            }
        }

        /// <summary>
        /// Goes up with each refresh, so a controller can tell whether it has applied the latest
        /// data.
        /// </summary>
        public uint Version { get; private set; }

        /// <summary>
        /// The sum of the weights set for the items of this element.
        /// </summary>
        public float Weight
        {
            get
            {
                float weight = 0f;
                foreach (float value in weights.Values)
                {
                    weight += value;
                }
                return weight;
            }
        }

        protected IEnumerable<IScreenLifecycle> Items => weights.Keys;

        public bool RequiresRefresh { get; private set; }

        /// <summary>
        /// An element opens no dialogs of its own.
        /// </summary>
        public bool IsDialogOpen => false;

        public DialogListModel DialogList => null;

        public void Set(IScreenLifecycle item, float weight)
        {
            weights[item] = weight;
            RequiresRefresh = true;
        }

        public void ForceRefresh()
        {
            RequiresRefresh = false;
            OnRefreshStarted();
            Version++;
            NotifyChanged();
        }

        /// <summary>
        /// Called before the controllers hear of a refresh.
        /// </summary>
        protected virtual void OnRefreshStarted()
        {
        }
    }
}
