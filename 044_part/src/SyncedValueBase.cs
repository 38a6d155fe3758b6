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

    /// <summary>
    /// The most recently registered scope; values made without a scope of their own use it.
    /// </summary>
    public static ISyncContext DefaultScope
    {
        get
        {
            lock (scopeStack)
            {
                return scopeStack.Count > 0 ? scopeStack.Peek() : null;
            }
        }
    }

    public static void RegisterScope(ISyncContext scope)
    {
        lock (scopeStack)
        {
            scopeStack.Push(scope);
        }
    }

    /// <summary>
    /// Sync contexts kept here are stacked, so the most recently pushed scope is found first.
    /// </summary>
    private static Stack<ISyncContext> scopeStack = new Stack<ISyncContext>();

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

    /// <summary>
    /// Takes target, host, member name, access, change handler and scope (the default scope when
    /// none is given) from the descriptor, starts with the default value, and connects.
    /// </summary>
    protected SyncedValueBase(SyncDescriptor descriptor, object defaultValue)
    {
        target = descriptor.Target;
        host = descriptor.Host;
        memberName = descriptor.MemberName;
        access = descriptor.Access;
        onChanged = descriptor.OnChanged;
        currentScope = descriptor.Scope ?? DefaultScope;
        state = SyncState.Default;
        IsEnabled = true;
        Value = defaultValue;
        StorageKey = host != null ? ResolveHostKey(host, memberName) : ResolveKey(target, memberName);
        host?.RegisterDestroyHandler(this);
        Connect();
    }

    private bool IsDisposed { get => HasFlag(SyncState.Disposed); set => SetFlag(SyncState.Disposed, value); }

    private bool WasLastSetLocally { get => HasFlag(SyncState.LastSetLocally); set => SetFlag(SyncState.LastSetLocally, value); }

    private bool IsSynchronizing { get => HasFlag(SyncState.Synchronizing); set => SetFlag(SyncState.Synchronizing, value); }

    public bool IsEnabled { get; set; }

    protected virtual object Value { get; set; }

    public bool IsReadOnly => !CanWrite();

    /// <summary>
    /// The subscriptions held on the scope (one while connected).
    /// </summary>
    public int RefCount { get; private set; }

    public string StorageKey { get; }

    public void Dispose()
    {
        DisposeCore(true);
    }

    private void DisposeCore(bool disposing)
    {
        if (IsDisposed)
        {
            return;
        }
        if (disposing)
        {
            Disconnect();
            host?.UnregisterDestroyHandler(this);
        }
        IsDisposed = true;
    }

    private object ReadCurrentValue()
    {
        if (currentScope == null)
        {
            return null;
        }
        return target == null ? currentScope.Read(StorageKey) : currentScope.ReadFrom(target, StorageKey);
    }

    /// <summary>
    /// Writes the value to the scope; a persistent change also commits the scope's pending writes.
    /// </summary>
    protected void ApplyChange(bool persistent, object value)
    {
        object wrapped = currentScope.WrapValue(value);
        if (target == null)
        {
            currentScope.Write(StorageKey, wrapped);
        }
        else
        {
            currentScope.WriteTo(target, StorageKey, wrapped);
        }
        if (persistent)
        {
            currentScope.Commit();
        }
    }

    /// <summary>
    /// Overload without isLocal. Notification is on by default and force is off.
    /// </summary>
    protected void Assign(object value, bool notify = true, bool force = false)
    {
        Assign(value, true, notify, force);
    }

    /// <summary>
    /// With isLocal, the caller states whether the value came from this player or from another one.
    /// A local value that this player may not write is dropped; one that can't be sent yet waits
    /// for TryCommit.
    /// </summary>
    protected void Assign(object value, bool isLocal, bool notify, bool force = false)
    {
        if (IsDisposed || (!force && AreEqual(Value, value)) || (isLocal && !CanWrite()))
        {
            return;
        }
        SetValueInternal(value, force);
        WasLastSetLocally = isLocal;
        if (isLocal)
        {
            if (IsSynchronizing && currentScope != null && CanSynchronize())
            {
                ApplyChange(false, value);
            }
            else
            {
                SetFlag(SyncState.ModifiedOffline, true);
            }
        }
        if (notify && !SuppressNotifications)
        {
            onChanged?.Invoke();
        }
    }

    protected abstract bool CanSynchronize();

    /// <summary>
    /// A value of the room belongs to the master; a value of a player to that player.
    /// </summary>
    public bool IsAuthoritative => currentScope != null && (target == null ? currentScope.IsAuthoritative : target == currentScope.Target);

    public override void SetConnected(bool connected)
    {
        if (connected)
        {
            Connect();
        }
        else
        {
            Disconnect();
        }
    }

    private void UpdateSubscription()
    {
        if (IsEnabled && IsSynchronizing && !IsDisposed && currentScope != null)
        {
            Subscribe();
        }
        else
        {
            Unsubscribe();
        }
    }

    private void Subscribe()
    {
        if (RefCount > 0)
        {
            return;
        }
        currentScope.Subscribe(target, StorageKey, OnRemoteValueChanged);
        RefCount++;
    }

    private void Unsubscribe()
    {
        if (RefCount == 0)
        {
            return;
        }
        currentScope.Unsubscribe(target, StorageKey, OnRemoteValueChanged);
        RefCount--;
    }

    /// <summary>
    /// Subscribes, then takes the scope's current value, or sends the changes made meanwhile.
    /// </summary>
    private void Connect()
    {
        if (IsDisposed)
        {
            return;
        }
        IsSynchronizing = true;
        UpdateSubscription();
        if (HasChanges())
        {
            TryCommit();
            return;
        }
        object current = ReadCurrentValue();
        if (current != null)
        {
            Assign(current, isLocal: false, notify: true);
        }
    }

    private void Disconnect()
    {
        Unsubscribe();
        IsSynchronizing = false;
    }

    public bool HasChanges()
    {
        return HasFlag(SyncState.ModifiedOffline);
    }

    public bool TryCommit()
    {
        if (!HasChanges() || !IsSynchronizing || currentScope == null || !CanWrite())
        {
            return false;
        }
        ApplyChange(true, Value);
        SetFlag(SyncState.ModifiedOffline, false);
        return true;
    }

    /// <summary>
    /// Offline a value may be set freely (TryCommit checks again); connected, the access mode
    /// decides.
    /// </summary>
    private bool CanWrite()
    {
        if (IsDisposed)
        {
            return false;
        }
        if (currentScope == null || !IsSynchronizing)
        {
            return true;
        }
        switch (access)
        {
            case AccessMode.ANYONE:
                return true;
            case AccessMode.MASTER:
                return currentScope.IsAuthoritative;
            case AccessMode.AUTHORITY:
                return IsAuthoritative;
            default:
                return currentScope.IsAuthoritative || IsAuthoritative;
        }
    }

    /// <summary>
    /// The int argument carries the sender, which matches the callback shape ISyncContext.Subscribe
    /// expects.
    /// </summary>
    private void OnRemoteValueChanged(object value, int sender)
    {
        Assign(value, isLocal: false, notify: true);
    }

    private void SetValueInternal(object value, bool force)
    {
        if (force || !AreEqual(Value, value))
        {
            Value = value;
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private bool HasFlag(SyncState flag)
    {
        return (state & flag) == flag;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void SetFlag(SyncState flag, bool value)
    {
        state = value ? state | flag : state & ~flag;
    }

    /// <summary>
    /// The key is built from a target and a member name.
    /// </summary>
    public static string ResolveKey(ChangeKind target, string memberName)
    {
        return target == null ? memberName : target.ActorNumber + "/" + memberName;
    }

    /// <summary>
    /// The key is built from a host object and a member name.
    /// </summary>
    public static string ResolveHostKey(IObjectLifecycle host, string memberName)
    {
        return host == null ? memberName : host.InstanceId + "/" + memberName;
    }

    public static bool AreEqual(object first, object second)
    {
        return Equals(first, second);
    }
}
