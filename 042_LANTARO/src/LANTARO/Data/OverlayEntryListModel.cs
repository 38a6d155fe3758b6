using System;
using System.Collections.Generic;
using LANTARO.Dialogs;
using UnityEngine;

namespace LANTARO.Data;

#pragma warning disable CA1416

/// <summary>
/// Holds overlay entries shown one after another, each of which can be dismissed.
/// </summary>
public class OverlayEntryListModel : LANTAROModel, IHasSlots, IModelHub, IViewComponent, IEntityState
{
    #region Data

    /// <summary>
    /// Raised when entries are added or removed so views can rebuild.
    /// </summary>
    public event Action EntriesChanged;

    protected List<OverlayEntry> entries;
    #endregion

    /// <summary>
    /// Exposes the entry list read-only; callers must not cast it back to modify it.
    /// </summary>
    public IReadOnlyList<IObjectSlots> Slots => entries;

    protected override bool IsActive2 => false;

    #region Dismissible

    /// <summary>
    /// Force allows dismissing an entry that would otherwise refuse; returns whether one was
    /// dismissed.
    /// </summary>
    public bool DismissNext(bool force = false)
    => false;

    /// <summary>
    /// Returns false when nothing was dismissed, including on an empty list.
    /// </summary>
    public bool DismissAll(bool force = false)
    => false;

    protected void RemoveEntry(OverlayEntry entry)
    {}

    protected virtual void OnEntryAdded(OverlayEntry entry)
    { }

    protected virtual void OnEntryRemoved(OverlayEntry entry)
    { }

    protected void OnEntryDismissed(OverlayEntry entry)
    { }

    #endregion

    #region Events

    protected virtual void OnEntryShown(OverlayEntry entry)
    {}

    protected virtual void OnEntryHidden(OverlayEntry entry)
    {}

    #endregion

    #region UI Handling

    protected override void RefreshData()
    {
    }

    protected override BrowserSnapshot CreateDescriptor() => null;
    #endregion

    /// <summary>
    /// One overlay entry with its root object and the content placed inside it.
    /// </summary>
    protected abstract class OverlayEntry : IObjectSlots
    {
        public GameObject Root { get; }

        public GameObject Content { get; private set; }

        /// <summary>
        /// Called with the dialog model when the dialog in this entry closes.
        /// </summary>
        public Action<BaseDialogModel> DialogClosed { get; set; }

        public abstract TData GetData<TData>() where TData : class;

        public virtual void SetContent(GameObject content)
        => Content = content;
    }
}
