/*
 * Two record sets count game events whose event type, taken as an int, is in an id list.
 * ChallengeList counts matches up to requiredCount and reports a progress fraction. StatTracker
 * adds a per-event value into entries grouped by a key taken from the event, and reports either
 * the number of events or the number of distinct keys. In both, OnCleared empties the child
 * challenge list and then calls Reset, and ToDictionary and LoadState carry the state through
 * string-keyed dictionaries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[ChallengeData]
public class ChallengeList : RecordSet
{
    [ChallengeList]
    internal List<Challenge> Challenges2;

    [IdList]
    public List<int> ChallengeIds;

    [SerializeField]
    public int requiredCount;

    /// <summary>
    /// Holds the same number as CurrentCount; ValidateRequest, Reset and LoadState always set the
    /// two together.
    /// </summary>
    private int progressCount;

    private float progressValue;

    /// <summary>
    /// The progress fraction from before the most recent counted event.
    /// </summary>
    private float lastValue;

    public override ChallengeRules DefaultStyle => default;

    public int CurrentCount { get; private set; }

    public int MaxCount
    {
        get { return requiredCount; }
    }

    public ChallengeList()
    {
        Challenges2 = new List<Challenge>();
        ChallengeIds = new List<int>();
    }

    protected override void OnCleared()
    {
        Challenges2.Clear();
        Reset();
    }

    private bool IsSatisfied()
    {
        return CurrentCount >= requiredCount;
    }

    private float GetProgress()
    {
        // The result stays in 0 to 1: with requiredCount 4 and CurrentCount 3 it gives 0.75. A
        // zero or negative requiredCount counts as fully done, which avoids dividing by zero. Min
        // caps the result when a loaded count exceeds the requirement.
        return requiredCount <= 0 ? 1f : Math.Min(1f, (float)CurrentCount / requiredCount);
    }

    /// <summary>
    /// An event counts when its kind is one of ChallengeIds, until the required count is reached.
    /// </summary>
    protected override bool ValidateRequest(GameEvent gameEvent)
    {
        // Once satisfied, later matching events are rejected, so this path never raises the count
        // above requiredCount.
        if (gameEvent == null || IsSatisfied() || !ChallengeIds.Contains((int)gameEvent.EventType))
        {
            return false;
        }
        // With requiredCount 2, the first match gives count 1, progress 0.5 and lastValue 0; the
        // second gives count 2, progress 1 and lastValue 0.5.
        CurrentCount = ++progressCount;
        lastValue = progressValue;
        progressValue = GetProgress();
        return true;
    }

    public override void Reset()
    {
        CurrentCount = progressCount = 0;
        progressValue = lastValue = 0f;
        // Also resets each child challenge. When called from OnCleared the list has just been
        // emptied, so this loop does nothing.
        foreach (Challenge challenge in Challenges2)
        {
            challenge.Reset();
        }
    }

    public override Dictionary<string, object> ToDictionary()
    {
        return new Dictionary<string, object>
        {
            { "currentCount", CurrentCount },
            { "requiredCount", requiredCount },
            { "progress", progressValue }
        };
    }

    protected override void LoadState(Dictionary<string, object> data)
    {
        // The loaded requiredCount replaces the serialized value. Setting lastValue equal to the
        // progress means no step shows since the last event. A missing key throws from the
        // dictionary indexer.
        requiredCount = Convert.ToInt32(data["requiredCount"]);
        CurrentCount = progressCount = Convert.ToInt32(data["currentCount"]);
        progressValue = lastValue = GetProgress();
    }

    public override DataSource Metadata => default;
}

[ChallengeData]
public class StatTracker : RecordSet
{
    /// <summary>
    /// One entry per distinct key, with the key stored under "key" in Data. ToDictionary writes
    /// only Amount and Data, so Payload is not saved.
    /// </summary>
    public struct StatEntry : IDictionarySerializable
    {
        public float Amount;

        public GameEvent Payload;

        public Dictionary<string, object> Data;

        public void FromDictionary(Dictionary<string, object> data)
        {
            Amount = Convert.ToSingle(data["amount"]);
            Data = data["data"] as Dictionary<string, object>;
        }

        public Dictionary<string, object> ToDictionary()
        {
            return new Dictionary<string, object> { { "amount", Amount }, { "data", Data } };
        }

        public static StatEntry FromDictionary4(Dictionary<string, object> data)
        {
            var entry = new StatEntry();
            entry.FromDictionary(data);
            return entry;
        }
    }

    public enum ResultKind2
    {
        Complete,

        Count
    }

    public enum StatKind
    {
        /// <summary>
        /// The numeric values (0, 2, 3, 5) are what ToDictionary writes as statType and what
        /// LoadState casts back.
        /// </summary>
        Count,

        UniqueAttackerCount = 2,

        UniqueDefenderCount,

        UniqueGameCount = 5
    }

    public StatKind StatType;

    public ResultKind2 ResultKind;

    protected readonly static Func<float> DefaultValueSelector;

    private Func<float> valueSelector;

    protected float accumulatedValue;

    protected int hitCount;

    /// <summary>
    /// Counts every call to ValidateRequest, including null and rejected events.
    /// </summary>
    private int processedCount;

    private List<StatEntry> entries;

    public bool IsEnabled2;

    protected List<Challenge> TrackedChallenges;

    [IdList]
    public List<int> TrackedIds;

    public StatTracker()
    {
        valueSelector = DefaultValueSelector;
        entries = new List<StatEntry>();
        TrackedChallenges = new List<Challenge>();
        TrackedIds = new List<int>();
    }

    protected override void OnCleared()
    {
        TrackedChallenges.Clear();
        Reset();
    }

    public override void Reset()
    {
        accumulatedValue = 0f;
        hitCount = processedCount = 0;
        entries.Clear();
    }

    /// <summary>
    /// The key an event is counted under: none for Count, else its attacker (the event's source),
    /// its defender or its game.
    /// </summary>
    private object KeyOf(GameEvent gameEvent)
    {
        // For Count and any other unlisted kind, every event shares the null key and so collects
        // in one entry.
        switch (StatType)
        {
            case StatKind.UniqueAttackerCount:
                return gameEvent.Source.Id;
            case StatKind.UniqueDefenderCount:
                return gameEvent.GetValue("defender");
            case StatKind.UniqueGameCount:
                return gameEvent.GetValue("game");
            default:
                return null;
        }
    }

    /// <summary>
    /// An event of a tracked kind adds its value to the entry of its key (a new entry for a new
    /// key). The stat is the number of such events for Count, else the number of keys.
    /// </summary>
    protected override bool ValidateRequest(GameEvent gameEvent)
    {
        processedCount++;
        if (gameEvent == null || !TrackedIds.Contains((int)gameEvent.EventType))
        {
            return false;
        }
        object key = KeyOf(gameEvent);
        float amount = valueSelector();
        // The static object.Equals matches a null key to a null key, and compares boxed values by
        // value.
        int index = entries.FindIndex(e => Equals(e.Data["key"], key));
        // StatEntry is a struct, so this is a copy. Only the write-back into the list stores the
        // new amount.
        StatEntry entry = index >= 0 ? entries[index] : new StatEntry { Data = new Dictionary<string, object> { { "key", key } } };
        entry.Amount += amount;
        entry.Payload = gameEvent;
        if (index >= 0)
        {
            entries[index] = entry;
        }
        else
        {
            entries.Add(entry);
        }
        // With UniqueGameCount and events from games A, A and B, there are two entries (A with
        // amount 2, B with 1), hitCount is 3 and the total is 3.
        accumulatedValue += amount;
        hitCount++;
        return true;
    }

    public override ChallengeRules DefaultStyle => default;

    public override Dictionary<string, object> ToDictionary()
    {
        // "value" is hitCount for Count and the number of distinct keys otherwise. Entries are
        // written as a list of their own dictionaries.
        return new Dictionary<string, object>
        {
            { "statType", (int)StatType },
            { "resultKind", (int)ResultKind },
            { "value", StatType == StatKind.Count ? hitCount : entries.Count },
            { "hits", hitCount },
            { "total", accumulatedValue },
            { "entries", entries.ConvertAll(e => (object)e.ToDictionary()) }
        };
    }

    protected override void LoadState(Dictionary<string, object> data)
    {
        StatType = (StatKind)Convert.ToInt32(data["statType"]);
        ResultKind = (ResultKind2)Convert.ToInt32(data["resultKind"]);
        hitCount = Convert.ToInt32(data["hits"]);
        accumulatedValue = Convert.ToSingle(data["total"]);
        entries.Clear();
        // Expects the list shape that ToDictionary writes: a sequence of dictionaries, each
        // holding amount and data.
        foreach (object entry in (IEnumerable<object>)data["entries"])
        {
            entries.Add(StatEntry.FromDictionary4((Dictionary<string, object>)entry));
        }
    }

    public override DataSource Metadata => default;

    /// <summary>
    /// Each counted event is worth 1 unless a tracker picks another value.
    /// </summary>
    static StatTracker()
    {
        // The static constructor runs before any instance constructor, so each new tracker's
        // valueSelector gets this lambda rather than null.
        DefaultValueSelector = () => 1f;
    }
}
