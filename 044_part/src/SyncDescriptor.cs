/*
 * Carries what a SyncedValueBase constructor reads to set up a synced value. When no scope is
 * given, it falls back to the most recently registered default scope.
 */
using System;
using System.Runtime.InteropServices;

public struct SyncDescriptor
{
    public ChangeKind Target;

    public IObjectLifecycle Host;

    public string MemberName;

    public AccessMode Access;

    public bool IsPersistent;

    public Action OnChanged;

    public ISyncContext Scope;

    public SyncDescriptor(SyncDescriptor other) : this()
    {
        // Copies every field, including Target and IsPersistent, which the other constructor
        // leaves at their defaults.
        this = other;
    }

    public SyncDescriptor(IObjectLifecycle host, string memberName, AccessMode access, [Optional] Action onChanged, [Optional] ISyncContext scope) : this()
    {
        // With a host, the storage key is the host's InstanceId plus the member name, as in 7 and
        // "score" giving "7/score". Without a host, a null Target leaves the key as just the
        // member name.
        Host = host;
        MemberName = memberName;
        Access = access;
        OnChanged = onChanged;
        Scope = scope;
    }

    public static SyncDescriptor Create(IObjectLifecycle host, string memberName, AccessMode access, [Optional] Action onChanged, [Optional] ISyncContext scope)
    {
        return new SyncDescriptor(host, memberName, access, onChanged, scope);
    }
}
