/*
 * Model for tabbed views that tracks the current page as an enum value. The page returns to the
 * initial page each time showing starts.
 */
using System;

namespace LANTARO.Data
{
    public abstract class TabsModel<T> : LANTAROModel where T : Enum
    {
        public T CurrentPage { get; private set; }

        [UnityEngine.SerializeField]
        private T defaultPage;

        protected override bool IsActive2 => false;

        protected virtual T InitialPage => defaultPage;

        protected override void OnShowStarted()
        {
            CurrentPage = InitialPage;
        }

        protected override void RefreshData()
        {
            NotifyChanged();
        }

        protected override BrowserSnapshot CreateDescriptor()
        {
            // The descriptor is always the empty snapshot.
            return BrowserSnapshot.Empty;
        }

        /// <summary>
        /// Listeners are notified even when the page does not change.
        /// </summary>
        public void GoToPage(T page)
        {
            CurrentPage = page;
            NotifyChanged();
        }
    }
}
