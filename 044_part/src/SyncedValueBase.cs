using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Abstract base for one synchronized value that is bound to a host object, a member name, an
/// access mode and a sync context.
/// </summary>
public abstract class SyncedValueBase : SyncedBehaviour, IDisposable
{
    /// <summary>
    /// Each member is a distinct bit, so several states can hold at once and can be tested or set
    /// one at a time.
    /// </summary>
    [Flags]
    private enum SyncState
    {
        Disposed = 1,
        LastSetLocally = 2,
        Synchronizing = 4,
        ModifiedOffline = 8,
        /// <summary>
        /// The default state has only the Synchronizing bit set. Disposed, LastSetLocally and
        /// ModifiedOffline all start cleared.
        /// </summary>
        Default = Synchronizing
    }

    public static ISyncContext DefaultScope { get; }

    public static void RegisterScope(ISyncContext scope)
    {
    }

    /// <summary>
    /// Sync contexts kept here are stacked, so the most recently pushed scope is found first.
    /// </summary>
    private static Stack<ISyncContext> scopeStack;

    /// <summary>
    /// Static field, so setting it affects every synced value in the process, not just one
    /// instance.
    /// </summary>
    public static bool SuppressNotifications;

    protected readonly ChangeKind target;

    protected readonly IObjectLifecycle host;

    protected readonly string memberName;

    protected readonly AccessMode access;

    protected readonly Action onChanged;

    protected ISyncContext currentScope;

    /// <summary>
    /// Holds the bit set tested and changed through HasFlag and SetFlag.
    /// </summary>
    private SyncState state;

    private bool IsDisposed { get; set; }

    private bool WasLastSetLocally { get; set; }

    private bool IsSynchronizing { get; set; }

    public bool IsEnabled { get; set; }

    protected virtual object Value { get; set; }

    public bool IsReadOnly { get; }

    public int RefCount { get; private set; }

    public string StorageKey { get; }

    public void Dispose()
    {
    }

    private void DisposeCore(bool disposing)
    {
    }

    private object ReadCurrentValue()
    {
        return null;
    }

    protected void ApplyChange(bool persistent, object value)
    {
    }

    /// <summary>
    /// Overload without isLocal. Notification is on by default and force is off.
    /// </summary>
    protected void Assign(object value, bool notify = true, bool force = false)
    {
    }

    /// <summary>
    /// With isLocal, the caller states whether the value came from this player or from another one.
    /// </summary>
    protected void Assign(object value, bool isLocal, bool notify, bool force = false)
    {
    }

    protected abstract bool CanSynchronize();

    public bool IsAuthoritative { get; }

    private void UpdateSubscription()
    {
    }

    private void Subscribe()
    {
    }

    private void Unsubscribe()
    {
    }

    private void Connect()
    {
    }

    private void Disconnect()
    {
    }

    public bool HasChanges()
    {
        return default;
    }

    public bool TryCommit()
    {
        return default;
    }

    private bool CanWrite()
    {
        return default;
    }

    /// <summary>
    /// The int argument carries the sender, which matches the callback shape ISyncContext.Subscribe
    /// expects.
    /// </summary>
    private void OnRemoteValueChanged(object value, int sender)
    {
    }

    private void SetValueInternal(object value, bool force)
    {
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private bool HasFlag(SyncState flag)
    {
        return default;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void SetFlag(SyncState flag, bool value)
    {
    }

    /// <summary>
    /// The key is built from a target and a member name.
    /// </summary>
    public static string ResolveKey(ChangeKind target, string memberName)
    {
        return null;
    }

    /// <summary>
    /// The key is built from a host object and a member name.
    /// </summary>
    public static string ResolveHostKey(IObjectLifecycle host, string memberName)
    {
        return null;
    }

    public static bool AreEqual(object first, object second)
    {
        return default;
    }
}
