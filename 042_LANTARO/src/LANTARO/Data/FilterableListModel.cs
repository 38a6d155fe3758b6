using System;
using System.Collections.Generic;
using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// A list model that can be searched and filtered.
    /// </summary>
    public abstract class FilterableListModel<TId, TItem, TFilter> : FilterableListModel
    {
        private const float PrefetchMultiplier = 1.25f;
        private const float MinimumVisibleRatio = 0.5f;

        /// <summary>
        /// Serialized so it is set in the inspector; when false, maximumResultCount plays no part
        /// in capping results.
        /// </summary>
        [SerializeField] private bool limitResults;

        /// <summary>
        /// Meaningful only together with limitResults; the two are serialized separately and are
        /// not checked against each other here.
        /// </summary>
        [SerializeField]
        private int maximumResultCount;

        private string activeSearchText;

        private LoadRequest currentRequest;

        /// <summary>
        /// IsDirty is true only when this holds non-whitespace text; null, empty and all-whitespace
        /// values all count as having no default query.
        /// </summary>
        [SerializeField]
        private string defaultSearchQuery;

        private FilterState filterState;

        public TFilter ActiveFilter { get; private set; }
        
        /// <summary>
        /// The complete id list. Items are expected to live here, but may be filtered out.
        /// </summary>
        public IReadOnlyList<TId> ResultIds { get; private set; }

        /// <summary>
        /// The result of the query against the id list.
        /// </summary>
        private HashSet<TId> MatchedIdSet { get; set; }

        /// <summary>
        /// Intermediate collection of values to return as presentation.
        /// </summary>
        protected IReadOnlyList<TItem> VisibleItems { get; private set; }

        /// <summary>
        /// Readonly fixes the list instance, so predicates are added to or cleared from this same
        /// list rather than replaced by a new one.
        /// </summary>
        private readonly List<Predicate<TId>> idPredicates = new List<Predicate<TId>>();

        private FilterMatcher filterMatcher;
        private ItemsLoader itemsLoader;

        private int refreshCounter;

        /// <summary>
        /// Extract the id from a model.
        /// </summary>
        protected abstract TId GetItemId(TItem item);

        /// <summary>
        /// True if this list uses the default search query.
        /// </summary>
        protected bool IsDirty => !string.IsNullOrWhiteSpace(defaultSearchQuery);

        /// <summary>
        /// Provides the dataset presented by this model.
        /// </summary>
        protected abstract AssetLoadHandle<IReadOnlyList<TItem>> LoadItemsAsync();

        public int PageSize
        {
            get
            {
                return default(int);
            }
            set
            {
            }
        }

        private bool IsLoadingPage { get; set; }

        public override string PlaceholderText
        {
            get
            {
                return null;
            }
        }

        private bool HasPendingRefresh { get; set; }

        private bool IsFiltering { get; set; }

        private bool IsSelectionLocked { get; set; }

        public override int ItemCount
        {
            get
            {
                return default(int);
            }
        }

        public override bool CanLoadMore
        {
            get
            {
                return default(bool);
            }
        }

        public override bool IsBusy
        {
            get
            {
                return default(bool);
            }
        }

        public IReadOnlyList<Predicate<TId>> FilterPredicates
        {
            get
            {
                return null;
            }
        }

        protected override bool IsAnimating
        {
            get
            {
                return default(bool);
            }
        }

        /// <summary>
        /// Search for the given query within the complete id list.
        /// </summary>
        /// <param name="query">The query to search for.</param>
        public override void Search(string query)
        {
        }

        /// <summary>
        /// Sets the filter parameters.
        /// </summary>
        public void SetFilter(TFilter filter)
        {
        }

        /// <inheritdoc/>
        protected override void RefreshData()
        {
        }

        protected void AddIdFilter(Predicate<TId> predicate)
        {
        }

        /// <param name="filterInPlace">True if the given item set can be modified.</param>
        /// <param name="request">The request to apply.</param>
        protected void ApplyRequest(bool filterInPlace, LoadRequest request)
        {
        }

        /// <param name="filterInPlace">True if the given item set can be modified.</param>
        protected void SetBusy(bool filterInPlace)
        {
        }

        /// <summary>
        /// Use this method to update the data source for this list.
        /// </summary>
        protected void SetItemsLoader(ItemsLoader loader)
        {
        }

        protected void ResetFilters()
        {
        }

        /// <param name="matcher">The matcher to evaluate on items.</param>
        protected void SetFilterMatcher(FilterMatcher matcher)
        {
        }

        protected void RefreshResults()
        {
        }

        private void ReleaseResources()
        {
        }

        /// <inheritdoc/>
        protected sealed override BrowserSnapshot CreateTarget(FetchSource source)
        {
            return null;
        }

        /// <inheritdoc cref="CreateTarget"/>
        private BrowserSnapshot BuildView()
        {
            return null;
        }

        private void ApplyIds(IEnumerable<TId> ids)
        {
        }

        public bool ContainsId(TId id)
        {
            return default(bool);
        }

        private bool HasActiveFilter()
        {
            return default(bool);
        }

        private bool CanShowMore()
        {
            return default(bool);
        }

        private void ClearCache()
        {
        }

        private void NotifyChanged()
        {
        }

        private FilterState CreateFilterState()
        {
            return null;
        }

        private static float GetDefaultScale()
        {
            return default(float);
        }

        protected FilterableListModel()
        {
        }

        /// <summary>
        /// Nested in the generic model, so each request is bound to the TItem of its owning model
        /// and cannot be shared across models with other item types.
        /// </summary>
        public class LoadRequest
        {
            private IReadOnlyCollection<string> searchTerms;
            private IReadOnlyList<int> selectedIndices;
            private bool[] matchFlags;
            private TItem[] candidateItems;
            private SearchFilter index;
            /// <summary>
            /// Readonly, so the tracker and keyword selector are fixed when the request is
            /// constructed and stay the same for every search the request runs.
            /// </summary>
            private readonly Support.Counter tracker;
            private readonly KeywordSelector keywordSelector;
            private string query;
            private IReadOnlyList<TItem> items;
            private int requestId;
            private Action onComplete;

            /// <summary>
            /// Supplies the keywords an item is searched by; one item can yield several keywords.
            /// </summary>
            public delegate string[] KeywordSelector(TItem item);

            public IEnumerable<TItem> Candidates
            {
                get
                {
                    return null;
                }
            }

            /// <summary>
            /// Search the given collection of items.
            /// </summary>
            /// <param name="query">The query string to search for.</param>
            /// <param name="host">The behaviour that runs the search.</param>
            /// <param name="items">The items to perform the search on.</param>
            /// <param name="onComplete">Action to execute on search complete.</param>
            public void Start(string query, MonoBehaviour host, IReadOnlyList<TItem> items, Action onComplete)
            {
            }

            public void SetQuery(string query)
            {
            }

            /// <param name="candidates">The candidates to evaluate.</param>
            /// <param name="exclusions">The exclude flags.</param>
            private void ApplyMatches(IReadOnlyList<SearchMatch> candidates, IReadOnlyList<bool> exclusions)
            {
            }
        }

        /// <summary>
        /// Evaluated per item against the current filter value, so the same item can pass or fail
        /// as the filter changes.
        /// </summary>
        public delegate bool FilterMatcher(TFilter filter, TItem item);

        /// <summary>
        /// Receives the current items and hands back an asynchronous handle, so the resulting
        /// sequence is available only once the handle has finished.
        /// </summary>
        public delegate AssetLoadHandle<IEnumerable<TItem>> ItemsLoader(IEnumerable<TItem> items);
    }
    
    /// <summary>
    /// A type-safe filterable list model.
    /// <see cref="FilterableListModel{TId,TItem,TFilter}"/>
    /// </summary>
    public abstract class FilterableListModel : ListModel<FetchSource>, ISearchable, IAvailability, IViewComponent, IEntityState
    {
        /// <summary>
        /// Abstract in this non-generic base so callers can read counts and state without knowing
        /// the id, item or filter types.
        /// </summary>
        public abstract int ItemCount
        {
            get;
        }

        public abstract bool IsBusy
        {
            get;
        }

        public abstract string PlaceholderText
        {
            get;
        }

        /// <summary>
        /// Explicit implementation, so code holding only an ISearchable reads the same text that
        /// PlaceholderText exposes, with no separate member to keep in step.
        /// </summary>
        string ISearchable.QueryText => PlaceholderText;

        /// <summary>
        /// Availability here means that more results can be loaded, not that any results exist, so
        /// a model with items but nothing further to fetch reports unavailable.
        /// </summary>
        bool IAvailability.IsAvailable => CanLoadMore;

        /// <inheritdoc cref="FilterableListModel{TId,TItem,TFilter}.Search"/>
        public abstract void Search(string query);

        private GameObject GetContainer()
        {
            return null;
        }
    }
}
