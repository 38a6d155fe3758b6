using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// The short messages a screen shows over its content, one after another.
    /// </summary>
    public class ToastListModel : OverlayEntryListModel
    {
        /// <summary>
        /// Adds a toast with the message, on an object of its own under this list.
        /// </summary>
        public void Show(string message)
        {
            var root = new GameObject("Toast");
            root.transform.SetParent(transform, false);
            entries.Add(new ToastEntry(root, message));
            OnEntryAdded(entries[entries.Count - 1]);
            RefreshData();
        }

        private class ToastEntry : OverlayEntry
        {
            private readonly string message;

            public ToastEntry(GameObject root, string message) : base(root)
            {
                this.message = message;
            }

            public override TData GetData<TData>()
            {
                return message as TData;
            }
        }
    }
}
