using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;

public static class RoomMigrationHelper
{
    /// <summary>
    /// The envelope is passed by readonly reference, so this method cannot reassign the caller's
    /// envelope.
    /// </summary>
    public static RoomContext CreateContext(in DataEnvelope envelope)
    {
        var context = new RoomContext();
        FillRoomContext(context, envelope);
        return context;
    }

    private static void FillRoomContext(RoomContext context, in DataEnvelope envelope)
    {
        context.Root = envelope.Root;
        context.Items = new List<EntryItem>(envelope.Items ?? new EntryItem[0]);
        context.Entries = envelope.Entries ?? new EntryItem[0];
        context.Payloads = envelope.Payloads ?? new Wrapper<Payload>[0];
        context.Data = envelope.Data ?? ByteString.Empty;
    }

    /// <summary>
    /// On return, both out values are always assigned, so callers can read snapshot and error
    /// whatever the result.
    /// </summary>
    public static bool TryLoadSnapshot(RoomContext context, EntityState entityState, out PersistenceSnapshot snapshot, out string error)
    {
        snapshot = null;
        if (!ConvertModuleHierarchy(context, context.Client, ref entityState, out error, out Dictionary<int, int> idToIndexMap))
        {
            return false;
        }
        var newViewIds = new Dictionary<Guid, Guid>();
        foreach (EntryItem item in context.Items)
        {
            if (item.IsActive)
            {
                newViewIds[item.ViewId] = Guid.NewGuid();
            }
        }
        IdentifierMap identifierMap = IdentifierMap.FromPairs(newViewIds);
        InitEntityState(context, identifierMap, ref entityState);
        if (entityState.Bag != null)
        {
            var validCurrencies = new HashSet<ByteString>(entityState.Bag.GetValidRoomCurrencies());
            validCurrencies.UnionWith(entityState.Bag.GetValidRoomConsumables());
            var allCurrencies = new HashSet<ByteString>(validCurrencies);
            ConvertRoomKeyReplicationIds(context, ref entityState, validCurrencies, new HashSet<ByteString>(entityState.Bag.GetValidRoomKeyReplicationIds()), allCurrencies);
        }
        Dictionary<Guid, IPersistenceView> persistenceViews = ClonePayloadModuleStates(context);
        foreach (EntryItem item in context.Items)
        {
            Guid oldViewId = item.ViewId;
            CreateNewPayload(item.IsActive, item, newViewIds, identifierMap);
            AssignViewId(item, oldViewId, item.Pose, persistenceViews);
        }
        snapshot = new PersistenceSnapshot(identifierMap.ReadOnlyEntries);
        return true;
    }

    /// <summary>
    /// The entity state is passed by reference, so changes made here reach the caller's copy.
    /// </summary>
    private static void InitEntityState(RoomContext context, IdentifierMap identifierMap, ref EntityState entityState)
    {
        entityState.Meta = context.Root;
        entityState.IsActive = true;
        entityState.History = context.Items;
        entityState.Extras = entityState.Extras ?? new Dictionary<string, object>();
        entityState.Extras[nameof(IdentifierMap)] = identifierMap;
    }

    /// <summary>
    /// Three collections are passed: valid currencies, valid key ids and all currencies; callers
    /// must not mix them up.
    /// </summary>
    private static void ConvertRoomKeyReplicationIds(RoomContext context, ref EntityState entityState, IReadOnlyCollection<ByteString> validCurrencies, IReadOnlyCollection<ByteString> validKeyIds, IReadOnlyCollection<ByteString> allCurrencies)
    {
        RemoveInvalidCurrencies(context.Items, validCurrencies, validKeyIds, allCurrencies);
        RemoveInvalidCurrencies(context.Entries, validCurrencies, validKeyIds, allCurrencies);
    }

    /// <summary>
    /// The id-to-index map and error are always assigned on return, including when the method
    /// returns false.
    /// Runs the entity's graph migrator, if it has one: the pre-initialization migration, then a
    /// new graph. A migrator that throws fails the load with its message.
    /// </summary>
    private static bool ConvertModuleHierarchy(RoomContext context, IClientIdentity client, ref EntityState entityState, out string error, out Dictionary<int, int> idToIndexMap)
    {
        error = null;
        idToIndexMap = new Dictionary<int, int>();
        if (entityState.Attributes == null)
        {
            return true;
        }
        try
        {
            entityState.Attributes.RunPreInitializationMigration(client, context.Options);
            entityState.Attributes.InitializeNewGraph(context.Settings, out idToIndexMap);
            return true;
        }
        catch (Exception exception)
        {
            error = exception.Message;
            return false;
        }
    }

    private static Dictionary<Guid, IPersistenceView> ClonePayloadModuleStates(RoomContext context)
    {
        var views = new Dictionary<Guid, IPersistenceView>();
        foreach (Wrapper<Payload> payload in context.Payloads)
        {
            views[payload.Id] = payload.Value.Clone();
        }
        return views;
    }

    /// <summary>
    /// An active item takes its new view id, and the views its payloads name are remapped.
    /// </summary>
    private static void CreateNewPayload(bool isActive, EntryItem item, Dictionary<Guid, Guid> newViewIds, IdentifierMap identifierMap)
    {
        if (!isActive)
        {
            return;
        }
        item.ViewId = newViewIds[item.ViewId];
        HandlerRegistry.Configure(item, identifierMap);
    }

    /// <summary>
    /// lastPose is nullable, so callers can omit a pose.
    /// The item takes a copy of the persisted view of its old id, under its (new) id and pose.
    /// </summary>
    private static void AssignViewId(EntryItem item, Guid oldViewId, Nullable<PoseTransform> lastPose, Dictionary<Guid, IPersistenceView> persistenceViews)
    {
        if (persistenceViews.TryGetValue(oldViewId, out IPersistenceView view))
        {
            view.ViewId = item.ViewId;
            view.Pose = lastPose ?? view.Pose;
            item.View = view;
        }
    }

    /// <summary>
    /// A currency id (one of allCurrencies) stays only if valid; any other id is a room key
    /// replication id and stays only if it is a valid key.
    /// </summary>
    private static void RemoveInvalidCurrencies(IEnumerable<EntryItem> items, IReadOnlyCollection<ByteString> validCurrencies, IReadOnlyCollection<ByteString> validKeyIds, IReadOnlyCollection<ByteString> allCurrencies)
    {
        foreach (EntryItem item in items)
        {
            item.Currencies.RemoveAll(id => allCurrencies.Contains(id) ? !validCurrencies.Contains(id) : !validKeyIds.Contains(id));
        }
    }
}
