/*
 * Declares small value types that bundle a sequence, array set, single value or geometric record
 * with flags, weights or orientation, plus one enum. Every constructor only assigns its parameters
 * to the matching fields, with no validation, derivation or enumeration, so any relation between
 * fields is up to the caller. IEnumerable and array members are stored as references, so later
 * changes to the underlying collection show through. The mutable structs are copied on assignment,
 * so changing a field on a copy leaves the original untouched.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// isEnabled defaults to false, so new FlaggedSequence&lt;T&gt;(items) starts disabled;
/// default(FlaggedSequence&lt;T&gt;) also has a null Items.
/// </summary>
public struct FlaggedSequence<TData>
{
    // Fields
    public IEnumerable<TData> Items;
    public bool IsEnabled;

    // Constructors
    public FlaggedSequence(IEnumerable<TData> items, bool isEnabled = false)
    {
        Items = items;
        IsEnabled = isEnabled;
    }
}

public struct NodeHolder<TNode>
{
    // Fields
    public TNode Node;

    // Constructors
    public NodeHolder(TNode node)
    {
        Node = node;
    }
}

public struct NodeEntry<TNode>
{
    // Fields
    public TNode Value;
    public Layout Layout;

    // Constructors
    public NodeEntry(TNode value, Layout layout)
    {
        Value = value;
        Layout = layout;
    }
}

/// <summary>
/// One Weight applies to the whole sequence, whereas ParallelArrays keeps its weights as an array.
/// </summary>
public struct WeightedSequence<TData>
{
    // Fields
    public IEnumerable<TData> Items;
    public Marker Marks;
    public Anchor Pins;
    public float Weight;

    // Constructors
    public WeightedSequence(IEnumerable<TData> items, Marker marks, Anchor pins, float weight)
    {
        Items = items;
        Marks = marks;
        Pins = pins;
        Weight = weight;
    }
}

/// <summary>
/// The four arrays are kept exactly as passed and their lengths are never compared, so index i is
/// meaningful in all of them only when the caller built them with matching lengths; null arrays are
/// also accepted.
/// </summary>
public struct ParallelArrays<TData>
{
    // Fields
    public TData[] Items;
    public Marker[] Marks;
    public Anchor[] Pins;
    public float[] Weights;

    // Constructors
    public ParallelArrays(TData[] items, Marker[] marks, Anchor[] pins, float[] weights)
    {
        Items = items;
        Marks = marks;
        Pins = pins;
        Weights = weights;
    }
}

/// <summary>
/// All fields are readonly, so changing a spawn point means constructing a new one; a default
/// instance has zero Index and Weight, IsActive false, and a Rotation of all zeros rather than
/// Quaternion.identity.
/// </summary>
public struct SpawnPoint
{
    // Fields
    public readonly Guid Id;
    public readonly int Index;
    public readonly Vector3 Position;
    public readonly Quaternion Rotation;
    public readonly float Weight;
    public readonly bool IsActive;

    // Constructors
    public SpawnPoint(Guid id, int index, Vector3 position, Quaternion rotation, float weight, bool isActive)
    {
        Id = id;
        Index = index;
        Position = position;
        Rotation = rotation;
        Weight = weight;
        IsActive = isActive;
    }
}

public struct ScaledOffset
{
    // Fields
    public readonly float Scale;
    public readonly Vector3 Offset;

    // Constructors
    public ScaledOffset(float scale, Vector3 offset)
    {
        Scale = scale;
        Offset = offset;
    }
}

public struct Segment
{
    // Fields
    public readonly Vector3 Start;
    /// <summary>
    /// Length is stored as passed, not computed from Start and End. With Start (0,0,0) and End
    /// (3,4,0), Length equals Vector3.Distance(Start, End) = 5 only if the caller passes 5.
    /// </summary>
    public readonly float Length;
    public readonly Vector3 End;
    public readonly bool IsVisible;

    // Constructors
    public Segment(Vector3 start, float length, Vector3 end, bool isVisible)
    {
        Start = start;
        Length = length;
        End = end;
        IsVisible = isVisible;
    }
}

public static class Resolver
{
    /// <summary>
    /// ICreationContextObject is 0, so an uninitialized ResolveKey holds that member rather than
    /// Guid.
    /// </summary>
    public enum ResolveKey
    {
        ICreationContextObject = 0,
        Guid = 1,
    }
}

public struct PositionedSequence<TData>
{
    // Fields
    public readonly IEnumerable<TData> Items;
    public readonly Vector3 Origin;
    public readonly bool IsEnabled;

    // Constructors
    public PositionedSequence(IEnumerable<TData> items, Vector3 origin, bool isEnabled)
    {
        Items = items;
        Origin = origin;
        IsEnabled = isEnabled;
    }
}

public struct RotatedSeries<TData>
{
    // Fields
    public readonly IEnumerable<TData> Items;
    public readonly Quaternion Rotation;
    public readonly Vector3? Target;
    /// <summary>
    /// HasTarget is taken as passed, not from Target.HasValue, so the two can disagree, for example
    /// a Target of (1,2,3) with HasTarget false.
    /// </summary>
    public readonly bool HasTarget;
    public readonly bool IsEnabled;

    // Constructors
    public RotatedSeries(IEnumerable<TData> items, Quaternion rotation, Vector3? target, bool hasTarget, bool isEnabled)
    {
        Items = items;
        Rotation = rotation;
        Target = target;
        HasTarget = hasTarget;
        IsEnabled = isEnabled;
    }
}

/// <summary>
/// It has the same fields as WeightedSequence plus IsEnabled, but the two are separate types, so
/// converting between them means building a new value.
/// </summary>
public struct AnchoredBatch<TData>
{
    // Fields
    public IEnumerable<TData> Items;
    public Marker Marks;
    public Anchor Pins;
    public float Weight;
    public bool IsEnabled;

    // Constructors
    public AnchoredBatch(IEnumerable<TData> items, Marker marks, Anchor pins, float weight, bool isEnabled)
    {
        Items = items;
        Marks = marks;
        Pins = pins;
        Weight = weight;
        IsEnabled = isEnabled;
    }
}

/// <summary>
/// As a readonly struct, no field can change after construction; IsEmpty defaults to false and is
/// not checked against Items, so an empty or null Items can still report IsEmpty false.
/// </summary>
public readonly struct SequenceView<TData>
{
    // Fields
    public readonly IEnumerable<TData> Items;
    public readonly bool IsEmpty;

    // Constructors
    public SequenceView(IEnumerable<TData> items, bool isEmpty = false)
    {
        Items = items;
        IsEmpty = isEmpty;
    }
}

/// <summary>
/// ActiveSequence, EnabledSequence and VisibleSequence share the same two fields but are distinct
/// types, so overloads and generic code treat them separately.
/// </summary>
public struct ActiveSequence<TData>
{
    // Fields
    public readonly IEnumerable<TData> Items;
    public readonly bool IsEnabled;

    // Constructors
    public ActiveSequence(IEnumerable<TData> items, bool isEnabled)
    {
        Items = items;
        IsEnabled = isEnabled;
    }
}

public struct ValueFlag<TData>
{
    // Fields
    public readonly TData Value;
    public readonly bool IsEnabled;

    // Constructors
    public ValueFlag(TData value, bool isEnabled)
    {
        Value = value;
        IsEnabled = isEnabled;
    }
}

public struct EnabledSequence<TData>
{
    // Fields
    public readonly IEnumerable<TData> Items;
    public readonly bool IsEnabled;

    // Constructors
    public EnabledSequence(IEnumerable<TData> items, bool isEnabled)
    {
        Items = items;
        IsEnabled = isEnabled;
    }
}

public struct VisibleSequence<TData>
{
    // Fields
    public readonly IEnumerable<TData> Items;
    public readonly bool IsEnabled;

    // Constructors
    public VisibleSequence(IEnumerable<TData> items, bool isEnabled)
    {
        Items = items;
        IsEnabled = isEnabled;
    }
}

public struct RotationTarget
{
    // Fields
    public readonly Quaternion Rotation;
    public readonly Vector3? Target;
    /// <summary>
    /// HasTarget is independent of Target, and Target.Value throws InvalidOperationException
    /// whenever Target is null, whatever HasTarget says.
    /// </summary>
    public readonly bool HasTarget;

    // Constructors
    public RotationTarget(Quaternion rotation, Vector3? target, bool hasTarget)
    {
        Rotation = rotation;
        Target = target;
        HasTarget = hasTarget;
    }
}

public struct Destination
{
    // Fields
    public readonly Vector3 Position;

    // Constructors
    public Destination(Vector3 position)
    {
        Position = position;
    }
}

/// <summary>
/// A default Waypoint sits at the origin with IsActive false.
/// </summary>
public struct Waypoint
{
    // Fields
    public readonly Vector3 Point;
    public readonly bool IsActive;

    // Constructors
    public Waypoint(Vector3 point, bool isActive)
    {
        Point = point;
        IsActive = isActive;
    }
}

/// <summary>
/// The constraint admits only types implementing IActivatable; the fields are mutable, but
/// reassigning them changes only the variable that holds this copy.
/// </summary>
public struct EntityBatch<TData> where TData : IActivatable
{
    // Fields
    public IEnumerable<TData> Items;
    public bool IsEnabled;

    // Constructors
    public EntityBatch(IEnumerable<TData> items, bool isEnabled)
    {
        Items = items;
        IsEnabled = isEnabled;
    }
}
