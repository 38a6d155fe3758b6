using System.Collections.Generic;
using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// A piece that shows its list model's items (an IListModel's count) in a recycling grid: each
    /// cell placed for an item is bound to it, and a reused cell is first recycled from the item it
    /// showed. The empty placeholder, if any, is shown while the list is empty.
    /// </summary>
    public abstract class InfiniteScrollListControllerImpl<TListModel, TItemModel, TModelItem> : ControllerImplementation<TListModel>
        where TListModel : ModelBase, IPageRepository
        where TItemModel : ModelBase
    {
        [SerializeField]
        protected RecyclingGridScrollRect grid;

        [SerializeField]
        protected GameObject itemPrefab;

        private readonly Dictionary<GameObject, int> boundItems = new Dictionary<GameObject, int>();

        private bool listening;

        /// <summary>
        /// The grid follows the list, so the piece hears its changes.
        /// </summary>
        public override bool SubscribeToDefaultModelEvents => true;

        protected abstract GameObject EmptyPlaceholder { get; }

        protected abstract void BindItem2(GameObject instance, int index);

        protected abstract void RecycleItem(GameObject instance);

        protected override void Configure()
        {
            if (!listening)
            {
                grid.Prefabs.AddListener(OnItemPlaced);
                listening = true;
            }
            RecycleAll();
            int count = Model is IListModel list ? list.Count : 0;
            GameObject placeholder = EmptyPlaceholder;
            if (placeholder != null)
            {
                placeholder.SetActive(count == 0);
            }
            grid.Spawn<TModelItem>(count, null, itemPrefab);
        }

        protected override void OnDispose()
        {
            grid.Prefabs.RemoveListener(OnItemPlaced);
            listening = false;
            RecycleAll();
        }

        private void OnItemPlaced(GameObject instance, int index)
        {
            if (boundItems.TryGetValue(instance, out int shown))
            {
                if (shown == index)
                {
                    return;
                }
                RecycleItem(instance);
            }
            boundItems[instance] = index;
            BindItem2(instance, index);
        }

        private void RecycleAll()
        {
            foreach (GameObject instance in new List<GameObject>(boundItems.Keys))
            {
                if (instance != null)
                {
                    RecycleItem(instance);
                }
            }
            boundItems.Clear();
        }
    }
}
