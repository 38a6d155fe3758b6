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

    private int progressCount;

    private float progressValue;

    private float lastValue;

    public override ChallengeRules DefaultStyle => default;

    public int CurrentCount { get; private set; }

    public int MaxCount
    {
        get { return default; }
    }

    public ChallengeList()
    {
    }

    protected override void OnCleared()
    {
    }

    private bool IsSatisfied()
    {
        return default;
    }

    private float GetProgress()
    {
        return default;
    }

    protected override bool ValidateRequest(GameEvent gameEvent)
    {
        return default;
    }

    public override void Reset()
    {
    }

    public override Dictionary<string, object> ToDictionary()
    {
        return null;
    }

    protected override void LoadState(Dictionary<string, object> data)
    {
    }

    public override DataSource Metadata => default;
}

[ChallengeData]
public class StatTracker : RecordSet
{
    /// <summary>
    /// StatEntry is a struct, so reading it from the entries list gives a copy. A changed entry
    /// must be written back to its index, or the change is lost.
    /// </summary>
    public struct StatEntry : IDictionarySerializable
    {
        public float Amount;

        public GameEvent Payload;

        public Dictionary<string, object> Data;

        /// <summary>
        /// The instance form fills the entry it is called on. FromDictionary4 returns a new entry
        /// instead.
        /// </summary>
        public void FromDictionary(Dictionary<string, object> data)
        {
        }

        public Dictionary<string, object> ToDictionary()
        {
            return null;
        }

        public static StatEntry FromDictionary4(Dictionary<string, object> data)
        {
            return default;
        }
    }

    public enum ResultKind2
    {
        /// <summary>
        /// Complete is 0, so a new tracker defaults to this result kind.
        /// </summary>
        Complete,

        Count
    }

    public enum StatKind
    {
        Count,

        UniqueAttackerCount = 2,

        UniqueDefenderCount,

        /// <summary>
        /// The enum numbers are fixed by hand: Count is 0, UniqueAttackerCount 2,
        /// UniqueDefenderCount 3 and UniqueGameCount 5. No member holds 1 or 4, so keep these
        /// values when adding or reordering members.
        /// </summary>
        UniqueGameCount = 5
    }

    public StatKind StatType;

    public ResultKind2 ResultKind;

    /// <summary>
    /// As a static readonly field, it can be assigned only in an initializer or the static
    /// constructor below.
    /// </summary>
    protected readonly static Func<float> DefaultValueSelector;

    private Func<float> valueSelector;

    protected float accumulatedValue;

    protected int hitCount;

    private int processedCount;

    private List<StatEntry> entries;

    public bool IsEnabled2;

    protected List<Challenge> TrackedChallenges;

    [IdList]
    public List<int> TrackedIds;

    public StatTracker()
    {
    }

    protected override void OnCleared()
    {
    }

    public override void Reset()
    {
    }

    protected override bool ValidateRequest(GameEvent gameEvent)
    {
        return default;
    }

    public override ChallengeRules DefaultStyle => default;

    public override Dictionary<string, object> ToDictionary()
    {
        return null;
    }

    protected override void LoadState(Dictionary<string, object> data)
    {
    }

    public override DataSource Metadata => default;

    static StatTracker()
    {
    }
}
