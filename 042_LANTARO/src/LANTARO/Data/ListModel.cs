/*
 * Provides base list models. The generic ListModel<T> holds the infinite-scroll paging settings
 * and page state and declares paging through CanLoadMore and LoadMore. The non-generic ListModel
 * fixes T to LANTAROModel.ModelState, builds targets through CreateDescriptor and reports
 * availability from CanLoadMore.
 */
using UnityEngine;

namespace LANTARO.Data
{
    public abstract class ListModel : ListModel<LANTAROModel.ModelState>, IAvailability, IViewComponent, IEntityState
    {
        protected abstract BrowserSnapshot CreateDescriptor();

        /// <summary>
        /// Uses the default ModelState struct as the fallback.
        /// </summary>
        protected override LANTAROModel.ModelState FallbackValue => default;

        /// <summary>
        /// Available while more items can be loaded, as for the filterable lists.
        /// </summary>
        bool IAvailability.IsAvailable => CanLoadMore;

        /// <summary>
        /// Sealed, so subclasses supply targets only through CreateDescriptor, which here receives
        /// no item.
        /// </summary>
        protected sealed override BrowserSnapshot CreateTarget(LANTAROModel.ModelState item)
        {
            return CreateDescriptor();
        }

        private GameObject GetViewRoot()
        {
            return gameObject;
        }
    }

    public abstract class ListModel<T> : LANTAROModel<T> where T : struct
    {
        [SerializeField]
        protected int infiniteScrollPageSize;
        [SerializeField]
        protected int infiniteScrollMaxNumInMemoryPages;
        [SerializeField]
        protected int infiniteNumItemsLeftToLoadPage;
        protected BrowserSnapshot currentItemView;

        public abstract bool CanLoadMore
        {
            get;
        }

        /// <summary>
        /// Adds the next page of items, when CanLoadMore.
        /// </summary>
        public abstract void LoadMore();

        /// <summary>
        /// Off unless a subclass overrides it.
        /// </summary>
        protected virtual bool IsPreloadEnabled => false;

        public ConfigurationData PageState
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns null unless a subclass overrides it.
        /// </summary>
        protected virtual ConfigurationData CreatePageState() => null;
    }
}
