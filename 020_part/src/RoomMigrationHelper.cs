using System;
using System.Collections.Generic;
using Google.Protobuf;

public static class RoomMigrationHelper
{
    /// <summary>
    /// The envelope is passed by readonly reference, so this method cannot reassign the caller's
    /// envelope.
    /// </summary>
    public static RoomContext CreateContext(in DataEnvelope envelope)
    {
        return null;
    }

    private static void FillRoomContext(RoomContext context, in DataEnvelope envelope)
    {
    }

    /// <summary>
    /// On return, both out values are always assigned, so callers can read snapshot and error
    /// whatever the result.
    /// </summary>
    public static bool TryLoadSnapshot(RoomContext context, EntityState entityState, out PersistenceSnapshot snapshot, out string error)
    {
        snapshot = null;
        error = null;
        bool result;
        result = default;
        return result;
    }

    /// <summary>
    /// The entity state is passed by reference, so changes made here reach the caller's copy.
    /// </summary>
    private static void InitEntityState(RoomContext context, IdentifierMap identifierMap, ref EntityState entityState)
    {
    }

    /// <summary>
    /// Three collections are passed: valid currencies, valid key ids and all currencies; callers
    /// must not mix them up.
    /// </summary>
    private static void ConvertRoomKeyReplicationIds(RoomContext context, ref EntityState entityState, IReadOnlyCollection<ByteString> validCurrencies, IReadOnlyCollection<ByteString> validKeyIds, IReadOnlyCollection<ByteString> allCurrencies)
    {
    }

    /// <summary>
    /// The id-to-index map and error are always assigned on return, including when the method
    /// returns false.
    /// </summary>
    private static bool ConvertModuleHierarchy(RoomContext context, IClientIdentity client, ref EntityState entityState, out string error, out Dictionary<int, int> idToIndexMap)
    {
        error = null;
        idToIndexMap = null;
        bool result;
        result = default;
        return result;
    }

    private static Dictionary<Guid, IPersistenceView> ClonePayloadModuleStates(RoomContext context)
    {
        return null;
    }

    private static void CreateNewPayload(bool isActive, EntryItem item, Dictionary<Guid, Guid> newViewIds, IdentifierMap identifierMap)
    {
    }

    /// <summary>
    /// lastPose is nullable, so callers can omit a pose.
    /// </summary>
    private static void AssignViewId(EntryItem item, Guid oldViewId, Nullable<PoseTransform> lastPose, Dictionary<Guid, IPersistenceView> persistenceViews)
    {
    }

    private static void RemoveInvalidCurrencies(IEnumerable<EntryItem> items, IReadOnlyCollection<ByteString> validCurrencies, IReadOnlyCollection<ByteString> validKeyIds, IReadOnlyCollection<ByteString> allCurrencies)
    {
    }
}
