/*
 * Holds small generic helpers: a buffer of timed samples kept in time order, curves that blend
 * between a minimum and a maximum value, and immutable tuples of one to five values that compare,
 * hash and print field by field. The buffer stores each sample as a ComparablePair with the time
 * first, so sorting the list orders samples by time and then by value. The curve base class leaves
 * the blend to subclasses, and the Vector3 and Color versions use Unity's Lerp.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TimedSampleBuffer<T>
{
    public readonly float StartTime;
    public readonly float EndTime;
    /// <summary>
    /// Kept sorted after every insert; IndexAt and CleanUp both depend on that order.
    /// </summary>
    private List<ComparablePair<float, T>> samples
        = new List<ComparablePair<float, T>>();

    public TimedSampleBuffer(float startTime, float endTime)
    {
        StartTime = startTime;
        EndTime = endTime;
    }

    public int SampleCount => samples.Count;

    public bool TryAddSample(float time, T value)
    {
        // The bounds are inclusive, so a sample exactly at StartTime or EndTime is accepted.
        if(time < StartTime || time > EndTime) return false;
        var entry = new ComparablePair<float, T>(time, value);
        samples.Add(entry);
        // Re-sorts the whole list on each insert. Samples with equal times are then ordered by
        // comparing their values with Comparer<T>.Default.
        samples.Sort();
        return true;
    }

    /// <summary>
    /// Returns how many samples have a time at or before the given time by scanning from the front
    /// of the sorted list. For example, with times 0.1, 0.5, 0.5 and 0.9, IndexAt(0.5) is 3 and
    /// IndexAt(0.0) is 0.
    /// </summary>
    public int IndexAt(float time)
    {
        int index = 0;
        while(index < samples.Count && samples[index].First <= time)
            index++;

        return index;
    }

    /// <summary>
    /// Yields the values of samples timed at or before time, and when minTime is given, only those
    /// at or after minTime. The cut-off from IndexAt is fixed when the method is called, but the
    /// list is only read when the result is enumerated.
    /// </summary>
    public IEnumerable<T>
    GetValuesInRange(float time, float? minTime = null)
        => from sample in samples.Take(IndexAt(time))
           where !minTime.HasValue || sample.First >= minTime.Value
           select sample.Second;

     public void Clear()
        => samples.Clear();

    /// <summary>
    /// Removes samples from the front while their time is strictly earlier than time, so a sample
    /// exactly at time stays. For example, with times 0.1, 0.5 and 0.9, CleanUp(0.5) leaves 0.5 and
    /// 0.9.
    /// </summary>
    private void CleanUp(float time)
    {
        while(true) {
            if(samples.Count == 0) break;
            float t = samples[0].First;

            if(t >= time) break;

            samples.RemoveAt(0);
        }
    }
}

public abstract class ValueCurve<T>
{
    /// <summary>
    /// Subclasses supply the blend between the two values at a given fraction.
    /// </summary>
    protected abstract T Interpolate(T from, T to, float time);

    [SerializeField]
    protected AnimationCurve curve = AnimationCurve.Linear(0, 0, 1, 1);
    [SerializeField]
    protected T minValue;
    [SerializeField]
    protected T maxValue;
    [SerializeField]
    protected float duration;

    /// <summary>
    /// Only EvaluateLinear updates this value; EvaluateCurved leaves it unchanged.
    /// </summary>
    public T CurrentValue { get; private set; }
    /// <summary>
    /// Returns the stored duration. Neither evaluate method applies it, so callers pass time in
    /// whatever scale the curve expects.
    /// </summary>
    public float EffectiveDuration => duration;

    /// <summary>
    /// Reads the curve at time and uses that result as the blend fraction between minValue and
    /// maxValue.
    /// </summary>
    public T EvaluateCurved(float time)
        => Interpolate(minValue, maxValue, curve.Evaluate(time));

    /// <summary>
    /// Uses time directly as the blend fraction and stores the result in CurrentValue before
    /// returning it.
    /// </summary>
    public T EvaluateLinear(float time)
        => CurrentValue = Interpolate(minValue, maxValue, time);
}

[System.Serializable]
public class Vector3ValueCurve : ValueCurve<Vector3>
{
    /// <summary>
    /// Vector3.Lerp clamps the fraction to the range 0 to 1, so results never pass minValue or
    /// maxValue.
    /// </summary>
    protected override Vector3 Interpolate(Vector3 from, Vector3 to, float time)
        => Vector3.Lerp(from, to, time);
}

[System.Serializable]
public class ColorValueCurve : ValueCurve<Color>
{
    /// <summary>
    /// Color.Lerp also clamps the fraction to the range 0 to 1.
    /// </summary>
    protected override Color Interpolate(Color from, Color to, float time)
        => Color.Lerp(from, to, time);
}

public class ComparableValue<T1>
    : System.IComparable<ComparableValue<T1>>
{
    public readonly T1 Value;

    public ComparableValue(T1 value)
        => Value = value;

    public int CompareTo(ComparableValue<T1> other)
    {
        // A null other counts as smaller, so a non-null instance sorts after null.
        if(other == null) return 1;
        return Comparer<T1>.Default.Compare(Value, other.Value);
    }

    public override bool Equals(object obj)
    {
        var other = obj as ComparableValue<T1>;
        return other != null
            && EqualityComparer<T1>.Default.Equals(Value, other.Value);
    }

    public override int GetHashCode()
        => EqualityComparer<T1>.Default.GetHashCode(Value);

    public override string ToString()
        => $"({Value})";
}

public class ComparableTriple<T1, T2, T3>
    : System.IComparable<ComparableTriple<T1, T2, T3>>
{
    public readonly T1 First;
    public readonly T2 Second;
    public readonly T3 Third;

    public ComparableTriple(T1 first, T2 second, T3 third)
        => (First, Second, Third) = (first, second, third);

    /// <summary>
    /// Compares field by field, and a later field decides only when every earlier field is equal.
    /// </summary>
    public int CompareTo(ComparableTriple<T1, T2, T3> other)
    {
        if(other == null) return 1;
        int result = Comparer<T1>.Default.Compare(First, other.First);
        if(result != 0) return result;
        result = Comparer<T2>.Default.Compare(Second, other.Second);
        if(result != 0) return result;
        return Comparer<T3>.Default.Compare(Third, other.Third);
    }

    public override bool Equals(object obj)
    {
        var other = obj as ComparableTriple<T1, T2, T3>;
        return other != null
            && EqualityComparer<T1>.Default.Equals(First, other.First)
            && EqualityComparer<T2>.Default.Equals(Second, other.Second)
            && EqualityComparer<T3>.Default.Equals(Third, other.Third);
    }

    public override int GetHashCode()
    {
        unchecked {
            // Each step multiplies by 31 and adds the next field's hash. unchecked lets overflow
            // wrap instead of throwing. For ints, whose hash is the value itself, the fields (1,
            // 2, 3) give 17*31+1 = 528, then 528*31+2 = 16370, then 16370*31+3 = 507473.
            int hash = 17;
            hash = hash * 31 + EqualityComparer<T1>.Default.GetHashCode(First);
            hash = hash * 31 + EqualityComparer<T2>.Default.GetHashCode(Second);
            hash = hash * 31 + EqualityComparer<T3>.Default.GetHashCode(Third);
            return hash;
        }
    }

    public override string ToString()
        => $"({First}, {Second}, {Third})";
}

public class ComparableQuad<T1, T2, T3, T4>
    : System.IComparable<ComparableQuad<T1, T2, T3, T4>>
{
    public readonly T1 First;
    public readonly T2 Second;
    public readonly T3 Third;
    public readonly T4 Fourth;

    public ComparableQuad(T1 first, T2 second, T3 third, T4 fourth)
        => (First, Second, Third, Fourth) = (first, second, third, fourth);

    /// <summary>
    /// Same field-by-field order as the triple, extended to a fourth field.
    /// </summary>
    public int CompareTo(ComparableQuad<T1, T2, T3, T4> other)
    {
        if(other == null) return 1;
        int result = Comparer<T1>.Default.Compare(First, other.First);
        if(result != 0) return result;
        result = Comparer<T2>.Default.Compare(Second, other.Second);
        if(result != 0) return result;
        result = Comparer<T3>.Default.Compare(Third, other.Third);
        if(result != 0) return result;
        return Comparer<T4>.Default.Compare(Fourth, other.Fourth);
    }

    public override bool Equals(object obj)
    {
        var other = obj as ComparableQuad<T1, T2, T3, T4>;
        return other != null
            && EqualityComparer<T1>.Default.Equals(First, other.First)
            && EqualityComparer<T2>.Default.Equals(Second, other.Second)
            && EqualityComparer<T3>.Default.Equals(Third, other.Third)
            && EqualityComparer<T4>.Default.Equals(Fourth, other.Fourth);
    }

    public override int GetHashCode()
    {
        unchecked {
            int hash = 17;
            hash = hash * 31 + EqualityComparer<T1>.Default.GetHashCode(First);
            hash = hash * 31 + EqualityComparer<T2>.Default.GetHashCode(Second);
            hash = hash * 31 + EqualityComparer<T3>.Default.GetHashCode(Third);
            hash = hash * 31 + EqualityComparer<T4>.Default.GetHashCode(Fourth);
            return hash;
        }
    }

    public override string ToString()
        => $"({First}, {Second}, {Third}, {Fourth})";
}

public class ComparableQuintuple<T1, T2, T3, T4, T5>
    : System.IComparable<ComparableQuintuple<T1, T2, T3, T4, T5>>
{
    public readonly T1 First;
    public readonly T2 Second;
    public readonly T3 Third;
    public readonly T4 Fourth;
    public readonly T5 Fifth;

    public ComparableQuintuple(T1 first, T2 second, T3 third, T4 fourth, T5 fifth)
        => (First, Second, Third, Fourth, Fifth) = (first, second, third, fourth, fifth);

    /// <summary>
    /// Same field-by-field order, extended to a fifth field.
    /// </summary>
    public int CompareTo(ComparableQuintuple<T1, T2, T3, T4, T5> other)
    {
        if(other == null) return 1;
        int result = Comparer<T1>.Default.Compare(First, other.First);
        if(result != 0) return result;
        result = Comparer<T2>.Default.Compare(Second, other.Second);
        if(result != 0) return result;
        result = Comparer<T3>.Default.Compare(Third, other.Third);
        if(result != 0) return result;
        result = Comparer<T4>.Default.Compare(Fourth, other.Fourth);
        if(result != 0) return result;
        return Comparer<T5>.Default.Compare(Fifth, other.Fifth);
    }

    public override bool Equals(object obj)
    {
        var other = obj as ComparableQuintuple<T1, T2, T3, T4, T5>;
        return other != null
            && EqualityComparer<T1>.Default.Equals(First, other.First)
            && EqualityComparer<T2>.Default.Equals(Second, other.Second)
            && EqualityComparer<T3>.Default.Equals(Third, other.Third)
            && EqualityComparer<T4>.Default.Equals(Fourth, other.Fourth)
            && EqualityComparer<T5>.Default.Equals(Fifth, other.Fifth);
    }

    public override int GetHashCode()
    {
        unchecked {
            int hash = 17;
            hash = hash * 31 + EqualityComparer<T1>.Default.GetHashCode(First);
            hash = hash * 31 + EqualityComparer<T2>.Default.GetHashCode(Second);
            hash = hash * 31 + EqualityComparer<T3>.Default.GetHashCode(Third);
            hash = hash * 31 + EqualityComparer<T4>.Default.GetHashCode(Fourth);
            hash = hash * 31 + EqualityComparer<T5>.Default.GetHashCode(Fifth);
            return hash;
        }
    }

    public override string ToString()
        => $"({First}, {Second}, {Third}, {Fourth}, {Fifth})";
}

public class ComparablePair<T1, T2>
    : System.IComparable<ComparablePair<T1, T2>>
{
    public readonly T1 First;
    public readonly T2 Second;

    public ComparablePair(T1 first, T2 second)
        => (First, Second) = (first, second);

    /// <summary>
    /// TimedSampleBuffer relies on this order: time first, then value for ties.
    /// </summary>
    public int CompareTo(ComparablePair<T1, T2> other)
    {
        if(other == null) return 1;
        int result = Comparer<T1>.Default.Compare(First, other.First);
        if(result != 0) return result;
        return Comparer<T2>.Default.Compare(Second, other.Second);
    }

    public override bool Equals(object obj)
    {
        var other = obj as ComparablePair<T1, T2>;
        return other != null
            && EqualityComparer<T1>.Default.Equals(First, other.First)
            && EqualityComparer<T2>.Default.Equals(Second, other.Second);
    }

    public override int GetHashCode()
    {
        unchecked {
            // For ints the pair (3, 4) hashes to 17*31+3 = 530, then 530*31+4 = 16434. Equal pairs
            // always hash alike because Equals checks the same two fields.
            int hash = 17;
            hash = hash * 31 + EqualityComparer<T1>.Default.GetHashCode(First);
            hash = hash * 31 + EqualityComparer<T2>.Default.GetHashCode(Second);
            return hash;
        }
    }

    public override string ToString()
        => $"({First}, {Second})";
}
