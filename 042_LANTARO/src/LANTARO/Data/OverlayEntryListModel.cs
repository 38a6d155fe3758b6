/*
 * Keeps a list of overlay entries in which the first entry is the one on show. Dismissal always
 * works from the front, and removing an entry destroys its root GameObject. RefreshData reports a
 * new front entry through OnEntryShown, then raises EntriesChanged and NotifyChanged. Subclasses
 * fill the list and react through the virtual hooks.
 */
using System;
using System.Collections.Generic;
using LANTARO.Dialogs;
using UnityEngine;

namespace LANTARO.Data;

#pragma warning disable CA1416

public class OverlayEntryListModel : LANTAROModel, IHasSlots, IModelHub, IViewComponent, IEntityState
{
    #region Data

    public event Action EntriesChanged;

    /// <summary>
    /// Order matters: index 0 is the shown entry, and Slots exposes this same list to views as
    /// read-only.
    /// </summary>
    protected List<OverlayEntry> entries = new List<OverlayEntry>();

    /// <summary>
    /// The front entry that OnEntryShown was last called for; RefreshData compares against it so
    /// the same entry is not announced twice.
    /// </summary>
    private OverlayEntry shownEntry;
    #endregion

    public IReadOnlyList<IObjectSlots> Slots => entries;

    protected override bool IsActive2 => false;

    #region Dismissible

    /// <summary>
    /// Tries only the front entry and returns false on an empty list. The entry is refused only
    /// when its data is dismissible and reports that it cannot be dismissed, unless force is set;
    /// data without IDismissible is always let go.
    /// </summary>
    public bool DismissNext(bool force = false)
    {
        if (entries.Count == 0)
        {
            return false;
        }
        OverlayEntry entry = entries[0];
        IDismissible dismissible = entry.GetData<IDismissible>();
        if (!force && dismissible != null && !dismissible.CanDismiss)
        {
            return false;
        }
        OnEntryDismissed(entry);
        return true;
    }

    public bool DismissAll(bool force = false)
    {
        bool dismissed = false;
        // Stops at the first refusal, so a run without force leaves that entry and every entry
        // behind it; e.g. with three entries where the second refuses, one is dismissed and true
        // is returned.
        while (DismissNext(force))
        {
            dismissed = true;
        }
        return dismissed;
    }

    /// <summary>
    /// Takes the entry out and destroys its root; the next entry is shown.
    /// </summary>
    protected void RemoveEntry(OverlayEntry entry)
    {
        int index = entries.IndexOf(entry);
        if (index < 0)
        {
            return;
        }
        entries.RemoveAt(index);
        // Only the front entry was on show, so only its removal fires OnEntryHidden, and that
        // happens before OnEntryRemoved.
        if (index == 0)
        {
            OnEntryHidden(entry);
        }
        OnEntryRemoved(entry);
        if (entry.Root != null)
        {
            Destroy(entry.Root);
        }
        // After the removal, this refresh announces the new front entry, if there is one.
        RefreshData();
    }

    protected virtual void OnEntryAdded(OverlayEntry entry)
    { }

    protected virtual void OnEntryRemoved(OverlayEntry entry)
    { }

    /// <summary>
    /// The entry leaves the list; its content is dismissed and DialogClosed told.
    /// </summary>
    protected void OnEntryDismissed(OverlayEntry entry)
    {
        // A repeat call for an entry already removed returns here, so Dismiss and DialogClosed are
        // not run twice.
        if (!entries.Contains(entry))
        {
            return;
        }
        // The entry is removed first, so its content's Dismiss and the DialogClosed callback run
        // when the list no longer holds it.
        RemoveEntry(entry);
        entry.GetData<IDismissible>()?.Dismiss();
        entry.DialogClosed?.Invoke(entry.GetData<BaseDialogModel>());
    }

    #endregion

    #region Events

    protected virtual void OnEntryShown(OverlayEntry entry)
    {}

    protected virtual void OnEntryHidden(OverlayEntry entry)
    {}

    #endregion

    #region UI Handling

    /// <summary>
    /// Shows the first entry if it is new, then tells the views the entries changed.
    /// </summary>
    protected override void RefreshData()
    {
        if (entries.Count > 0 && entries[0] != shownEntry)
        {
            OnEntryShown(entries[0]);
        }
        // Set to null when the list empties, so an entry that later becomes the front entry is
        // announced again.
        shownEntry = entries.Count > 0 ? entries[0] : null;
        EntriesChanged?.Invoke();
        NotifyChanged();
    }

    protected override BrowserSnapshot CreateDescriptor() => null;
    #endregion

    /// <summary>
    /// Pairs a root GameObject, which is destroyed on removal, with content that is set later;
    /// subclasses decide how typed data is read.
    /// </summary>
    protected abstract class OverlayEntry : IObjectSlots
    {
        public GameObject Root { get; }

        protected OverlayEntry(GameObject root)
        {
            Root = root;
        }

        public GameObject PrimaryObject => Root;

        public GameObject SecondaryObject => Content;

        public void SetObject(GameObject obj) => SetContent(obj);

        public GameObject Content { get; private set; }

        public Action<BaseDialogModel> DialogClosed { get; set; }

        public abstract TData GetData<TData>() where TData : class;

        public virtual void SetContent(GameObject content)
        => Content = content;
    }
}
