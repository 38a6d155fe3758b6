namespace LANTARO.Data
{
    /// <summary>
    /// A model whose state is a value of T; the screen and list models build on it.
    /// </summary>
    public abstract class Model<T> : ModelBase
    {
        private BrowserSnapshot currentRefresh;

        /// <summary>
        /// The state a refresh uses when none is given.
        /// </summary>
        protected virtual T FallbackValue => default;

        /// <summary>
        /// Whether showing the model refreshes it.
        /// </summary>
        protected virtual bool IsActive2 => true;

        protected virtual bool IsAnimating => false;

        /// <summary>
        /// True while a refresh has not settled.
        /// </summary>
        public bool IsRefreshing => currentRefresh != null && currentRefresh.IsPending;

        /// <summary>
        /// Starts the work that brings the model to the given state; it settles when the data is
        /// there.
        /// </summary>
        protected abstract BrowserSnapshot CreateTarget(T state);

        /// <summary>
        /// Takes in the data the refresh brought and tells the views.
        /// </summary>
        protected virtual void RefreshData()
        {
            NotifyChanged();
        }

        protected virtual void OnShowStarted()
        {
        }

        protected virtual void OnHideStarted()
        {
        }

        protected virtual void OnRefreshStarted()
        {
        }

        public BrowserSnapshot Refresh()
        {
            return Refresh(FallbackValue);
        }

        /// <summary>
        /// Refreshes the model to the given state; RefreshData runs once the target has settled
        /// successfully, and only for the latest refresh.
        /// </summary>
        public BrowserSnapshot Refresh(T state)
        {
            OnRefreshStarted();
            BrowserSnapshot target = CreateTarget(state) ?? BrowserSnapshot.Empty;
            currentRefresh = target;
            target.Done(() =>
            {
                if (currentRefresh == target)
                {
                    RefreshData();
                }
            });
            return target;
        }

        protected virtual void OnEnable()
        {
            OnShowStarted();
            if (IsActive2)
            {
                Refresh();
            }
        }

        protected virtual void OnDisable()
        {
            OnHideStarted();
        }
    }
}
