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

        private IReadOnlyList<TItem> loadedItems;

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

        /// <summary>
        /// The words an item is found by; its text unless a subclass says otherwise.
        /// </summary>
        protected virtual string[] GetKeywords(TItem item)
        {
            return new[] { item?.ToString() };
        }

        /// <summary>
        /// Items shown per page; 0 shows all results at once.
        /// </summary>
        public int PageSize
        {
            get
            {
                return infiniteScrollPageSize;
            }
            set
            {
                infiniteScrollPageSize = value;
                RefreshResults();
            }
        }

        private bool IsLoadingPage { get; set; }

        public override string PlaceholderText
        {
            get
            {
                return activeSearchText;
            }
        }

        private bool HasPendingRefresh { get; set; }

        private bool IsFiltering { get; set; }

        private bool IsSelectionLocked { get; set; }

        public override int ItemCount
        {
            get
            {
                return VisibleItems != null ? VisibleItems.Count : 0;
            }
        }

        public override bool CanLoadMore
        {
            get
            {
                return CanShowMore();
            }
        }

        public override bool IsBusy
        {
            get
            {
                return HasPendingRefresh || IsFiltering || IsLoadingPage;
            }
        }

        public IReadOnlyList<Predicate<TId>> FilterPredicates
        {
            get
            {
                return idPredicates;
            }
        }

        /// <summary>
        /// True while a search runs.
        /// </summary>
        protected override bool IsAnimating
        {
            get
            {
                return IsFiltering;
            }
        }

        /// <summary>
        /// Search for the given query within the complete id list.
        /// </summary>
        /// <param name="query">The query to search for.</param>
        public override void Search(string query)
        {
            activeSearchText = query;
            StartRequest(false);
        }

        /// <summary>
        /// Sets the filter parameters.
        /// </summary>
        public void SetFilter(TFilter filter)
        {
            ActiveFilter = filter;
            StartRequest(false);
        }

        /// <inheritdoc/>
        protected override void RefreshData()
        {
            StartRequest(true);
        }

        protected void AddIdFilter(Predicate<TId> predicate)
        {
            idPredicates.Add(predicate);
            StartRequest(false);
        }

        /// <summary>
        /// Searches the loaded items for the current query, on this behaviour, then applies the
        /// filters to the matches.
        /// </summary>
        private void StartRequest(bool filterInPlace)
        {
            if (loadedItems == null)
            {
                return;
            }
            currentRequest ??= new LoadRequest(GetKeywords);
            LoadRequest request = currentRequest;
            SetBusy(filterInPlace);
            string query = activeSearchText ?? (IsDirty ? defaultSearchQuery : null);
            request.Start(query, this, loadedItems, () => ApplyRequest(filterInPlace, request));
        }

        public override void LoadMore()
        {
            if (!CanShowMore())
            {
                return;
            }
            IsLoadingPage = true;
            ShowItems(VisibleItems.Count + PageSize);
            IsLoadingPage = false;
            NotifyChanged();
        }

        /// <summary>
        /// Shows the first count matched items, in the loaded order.
        /// </summary>
        private void ShowItems(int count)
        {
            var shown = new List<TItem>();
            foreach (TItem item in loadedItems)
            {
                if (shown.Count == count)
                {
                    break;
                }
                if (MatchedIdSet.Contains(GetItemId(item)))
                {
                    shown.Add(item);
                }
            }
            VisibleItems = shown;
        }

        /// <param name="filterInPlace">True if the given item set can be modified.</param>
        /// <param name="request">The request to apply.</param>
        protected void ApplyRequest(bool filterInPlace, LoadRequest request)
        {
            var ids = new List<TId>();
            foreach (TItem item in request.Candidates)
            {
                if (filterMatcher != null && !filterMatcher(ActiveFilter, item))
                {
                    continue;
                }
                TId id = GetItemId(item);
                if (idPredicates.TrueForAll(predicate => predicate(id)))
                {
                    ids.Add(id);
                }
            }
            if (limitResults && ids.Count > maximumResultCount)
            {
                ids.RemoveRange(maximumResultCount, ids.Count - maximumResultCount);
            }
            ApplyIds(ids);
            filterState = CreateFilterState();
            // In place keeps the pages already shown; a new query or filter starts at the first.
            int pages = filterInPlace && VisibleItems != null && PageSize > 0 ? Math.Max(1, (VisibleItems.Count + PageSize - 1) / PageSize) : 1;
            ShowItems(PageSize > 0 ? pages * PageSize : int.MaxValue);
            IsFiltering = false;
            NotifyChanged();
        }

        /// <param name="filterInPlace">True if the given item set can be modified.</param>
        protected void SetBusy(bool filterInPlace)
        {
            IsFiltering = true;
            // A new query or filter clears the results it replaces until it is done.
            if (!filterInPlace)
            {
                VisibleItems = Array.Empty<TItem>();
            }
            NotifyChanged();
        }

        /// <summary>
        /// Use this method to update the data source for this list.
        /// </summary>
        protected void SetItemsLoader(ItemsLoader loader)
        {
            itemsLoader = loader;
            if (isActiveAndEnabled)
            {
                Refresh(FetchSource.FetchFromServer);
            }
        }

        protected void ResetFilters()
        {
            idPredicates.Clear();
            ActiveFilter = default;
            StartRequest(false);
        }

        /// <param name="matcher">The matcher to evaluate on items.</param>
        protected void SetFilterMatcher(FilterMatcher matcher)
        {
            filterMatcher = matcher;
            StartRequest(false);
        }

        protected void RefreshResults()
        {
            StartRequest(true);
        }

        private void ReleaseResources()
        {
        }

        /// <inheritdoc/>
        protected sealed override BrowserSnapshot CreateTarget(FetchSource source)
        {
            if (source == FetchSource.FetchFromCache && loadedItems != null)
            {
                return BrowserSnapshot.Empty;
            }
            return BuildView();
        }

        /// <inheritdoc cref="CreateTarget"/>
        private BrowserSnapshot BuildView()
        {
            var snapshot = new BrowserSnapshot();
            int refresh = ++refreshCounter;
            HasPendingRefresh = true;
            IPromise<IEnumerable<TItem>> loaded = itemsLoader == null
                ? LoadItemsAsync().Select<IEnumerable<TItem>>(items => items)
                : LoadItemsAsync().Then<IEnumerable<TItem>>(items => itemsLoader(items));
            loaded.Done(items =>
            {
                // Only the latest load counts.
                if (refresh != refreshCounter)
                {
                    return;
                }
                HasPendingRefresh = false;
                loadedItems = new List<TItem>(items);
                var ids = new List<TId>();
                foreach (TItem item in loadedItems)
                {
                    ids.Add(GetItemId(item));
                }
                ResultIds = ids;
                snapshot.Resolve();
            }).Catch(error =>
            {
                HasPendingRefresh = false;
                snapshot.Reject(error);
            });
            return snapshot;
        }

        private void ApplyIds(IEnumerable<TId> ids)
        {
            MatchedIdSet = new HashSet<TId>(ids);
        }

        public bool ContainsId(TId id)
        {
            return MatchedIdSet != null && MatchedIdSet.Contains(id);
        }

        private bool HasActiveFilter()
        {
            return filterMatcher != null || idPredicates.Count > 0;
        }

        private bool CanShowMore()
        {
            return MatchedIdSet != null && VisibleItems != null && MatchedIdSet.Count > VisibleItems.Count;
        }

        private void ClearCache()
        {
        }

        private void NotifyChanged()
        {
            base.NotifyChanged();
        }

        private FilterState CreateFilterState()
        {
            return new FilterState(activeSearchText, HasActiveFilter());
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

            public LoadRequest(KeywordSelector keywordSelector)
            {
                this.keywordSelector = keywordSelector;
                tracker = new Support.Counter();
            }

            /// <summary>
            /// The items the last finished search matched, in their order.
            /// </summary>
            public IEnumerable<TItem> Candidates
            {
                get
                {
                    if (selectedIndices == null)
                    {
                        yield break;
                    }
                    foreach (int index in selectedIndices)
                    {
                        yield return candidateItems[index];
                    }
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
                SetQuery(query);
                this.items = items;
                this.onComplete = onComplete;
                requestId = tracker.Next();
                host.StartCoroutine(Run(requestId));
            }

            /// <summary>
            /// The query's words are its terms; an item matches when one keyword holds them all.
            /// </summary>
            public void SetQuery(string query)
            {
                this.query = query;
                searchTerms = (query ?? string.Empty).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            }

            /// <summary>
            /// Indexes the items' keywords, then searches them in the next frame; a newer Start
            /// makes this run stop.
            /// </summary>
            private System.Collections.IEnumerator Run(int id)
            {
                candidateItems = new TItem[items.Count];
                index = new SearchFilter();
                for (int i = 0; i < candidateItems.Length; i++)
                {
                    candidateItems[i] = items[i];
                    foreach (string keyword in keywordSelector(candidateItems[i]))
                    {
                        index.Add(i, keyword);
                    }
                }
                yield return null;
                if (id != requestId)
                {
                    yield break;
                }
                matchFlags = new bool[candidateItems.Length];
                ApplyMatches(index.Find(searchTerms), matchFlags);
                onComplete?.Invoke();
            }

            /// <param name="candidates">The candidates to evaluate.</param>
            /// <param name="exclusions">The exclude flags.</param>
            private void ApplyMatches(IReadOnlyList<SearchMatch> candidates, IReadOnlyList<bool> exclusions)
            {
                // An item with several matching keywords is taken once.
                foreach (SearchMatch match in candidates)
                {
                    if (!exclusions[match.ItemIndex])
                    {
                        matchFlags[match.ItemIndex] = true;
                    }
                }
                var selected = new List<int>();
                for (int i = 0; i < matchFlags.Length; i++)
                {
                    if (matchFlags[i])
                    {
                        selected.Add(i);
                    }
                }
                selectedIndices = selected;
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
    public abstract class FilterableListModel : ListModel<FetchSource>, ISearchable, IAvailability, IListModel, IViewComponent, IEntityState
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

        /// <summary>
        /// A list's count is the items it shows now.
        /// </summary>
        int IListModel.Count => ItemCount;

        /// <inheritdoc cref="FilterableListModel{TId,TItem,TFilter}.Search"/>
        public abstract void Search(string query);

        private GameObject GetContainer()
        {
            return null;
        }
    }
}
