using System;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using Photon.Realtime;

/// <summary>
/// The program's sync context over a realtime client: a key without a target is a custom property
/// of the current room, a key with a target one of that player. Writes go out at once inside a
/// room; outside one they wait for Commit or the join (or are dropped by Rollback). Subscribers
/// hear every change the room reports, with the writer's actor number.
/// </summary>
public class RoomSyncContext : ISyncContext
{
    private readonly LoadBalancingClient client;

    private readonly List<(ChangeKind Target, string Key, object Value)> pending = new List<(ChangeKind Target, string Key, object Value)>();

    private readonly List<(ChangeKind Target, string Key, Action<object, int> Callback)> subscriptions = new List<(ChangeKind Target, string Key, Action<object, int> Callback)>();

    public RoomSyncContext(LoadBalancingClient client)
    {
        this.client = client;
        client.EventReceived += OnEvent;
    }

    /// <summary>
    /// The local player.
    /// </summary>
    public ChangeKind Target => client.LocalPlayer;

    /// <summary>
    /// True for the room's master client.
    /// </summary>
    public bool IsAuthoritative => client.LocalPlayer.IsMasterClient;

    /// <summary>
    /// True outside a room, where writes stay here until Commit.
    /// </summary>
    public bool IsLocal => !client.InRoom;

    public void Flush()
    {
        Commit();
    }

    public object Read(string key)
    {
        return ReadFrom(null, key);
    }

    public object ReadFrom(ChangeKind target, string key)
    {
        lock (pending)
        {
            for (int i = pending.Count - 1; i >= 0; i--)
            {
                if (pending[i].Target == target && pending[i].Key == key)
                {
                    return pending[i].Value;
                }
            }
        }
        Hashtable properties = target == null ? client.CurrentRoom?.CustomProperties : target.CustomProperties;
        return properties != null && properties.TryGetValue(key, out object value) ? value : null;
    }

    public void Write(string key, object value)
    {
        WriteTo(null, key, value);
    }

    public void WriteTo(ChangeKind target, string key, object value)
    {
        if (client.InRoom)
        {
            Send(target, key, value);
            return;
        }
        lock (pending)
        {
            pending.Add((target, key, value));
        }
    }

    public void WriteTyped<T>(string key, T value)
    {
        Write(key, WrapValue(value));
    }

    public void Subscribe(ChangeKind target, string key, Action<object, int> callback)
    {
        lock (subscriptions)
        {
            subscriptions.Add((target, key, callback));
        }
    }

    public void Unsubscribe(ChangeKind target, string key, Action<object, int> callback)
    {
        lock (subscriptions)
        {
            subscriptions.Remove((target, key, callback));
        }
    }

    public T ReadTyped<T>(object value)
    {
        return value is T typed ? typed : default;
    }

    public object WrapValue<T>(T value)
    {
        return value;
    }

    /// <summary>
    /// Sends the writes made outside the room; nothing happens until the client is in one.
    /// </summary>
    public void Commit()
    {
        if (!client.InRoom)
        {
            return;
        }
        List<(ChangeKind Target, string Key, object Value)> writes;
        lock (pending)
        {
            writes = pending.ToList();
            pending.Clear();
        }
        foreach ((ChangeKind target, string key, object value) in writes)
        {
            Send(target, key, value);
        }
    }

    public void Rollback()
    {
        lock (pending)
        {
            pending.Clear();
        }
    }

    public void Dispose()
    {
        client.EventReceived -= OnEvent;
        lock (subscriptions)
        {
            subscriptions.Clear();
        }
        Rollback();
    }

    private void Send(ChangeKind target, string key, object value)
    {
        var properties = new Hashtable { [key] = value };
        if (target == null)
        {
            client.OpSetCustomPropertiesOfRoom(properties);
        }
        else
        {
            client.OpSetCustomPropertiesOfActor(target.ActorNumber, properties);
        }
    }

    /// <summary>
    /// A join that finds the client in a room sends the writes made outside it.
    /// </summary>
    private void OnEvent(EventData data)
    {
        if (data.Code == EventCode.Join && !IsLocal)
        {
            Commit();
            return;
        }
        if (data.Code != EventCode.PropertiesChanged || !(data[ParameterCode.Properties] is Hashtable changed))
        {
            return;
        }
        int targetActor = data[ParameterCode.TargetActorNr] is int actor ? actor : 0;
        List<(ChangeKind Target, string Key, Action<object, int> Callback)> listeners;
        lock (subscriptions)
        {
            listeners = subscriptions.Where(entry => (entry.Target?.ActorNumber ?? 0) == targetActor && changed.ContainsKey(entry.Key)).ToList();
        }
        foreach ((ChangeKind target, string key, Action<object, int> callback) in listeners)
        {
            callback(changed[key], data.Sender);
        }
    }
}
