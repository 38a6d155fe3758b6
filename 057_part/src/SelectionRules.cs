/*
 * Defines the contracts for picking, hovering, selection storage and condition checks, plus small
 * rule objects that each bind one receiver to one captured argument. Every class named as a rule
 * passes its receiver to a FlagBase constructor and keeps its argument in a readonly field. Its
 * Evaluate override makes exactly one call on Receiver with that field and returns the result
 * unchanged, so Evaluate keeps no cache and every call reaches the receiver again.
 * AsyncLoadCommand has the same shape over AsyncCommandBase but returns the loader's Task, and any
 * state lives in the receivers, not the rules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// Holds two list references side by side. The constructor copies only the references, with no null
/// check and no comparison of lengths. Later changes to either caller list show through the buffer,
/// and copies of this struct share the same two lists. A default instance has both fields null. The
/// IActivatable constraint means every item exposes a settable IsActive.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200004F")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x87370", Offset = "0x86770")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87370", Offset = "0x86770")]
public struct SelectionBuffer<TData> where TData : IActivatable
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x400005B")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
    public List<TData> Items;

    [Il2CppDummyDll.TokenAttribute(Token = "0x400005C")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
    public List<bool> Flags;

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000092")]
    public SelectionBuffer(List<TData> items, List<bool> flags)
    {
        Items = items;
        Flags = flags;
    }
}

/// <summary>
/// Both notifications take no arguments and return nothing, so an implementer learns only that a
/// pick-up or release happened and has to know from its own state what was involved.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000051")]
public interface ISelectionHandler
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000098")]
    public void OnSelectionPickedUp();

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000099")]
    public void OnSelectionReleased();
}

/// <summary>
/// The series arrives as an in parameter, so the implementation cannot reassign the caller's
/// variable, and when RotatedSeries is a struct it is passed by reference instead of being copied.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200000B")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x384A0", Offset = "0x378A0")]
public interface IPickFilter<TData>
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000010")]
    bool Matches([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87480", Offset = "0x86880")] in RotatedSeries<TData> series);
}

/// <summary>
/// Physics queries generic in the hit type T, reporting through out parameters and a
/// caller-supplied array rather than through returned objects.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000019")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x38640", Offset = "0x37A40")]
public interface IPhysicsPicker<T>
{
    /// <summary>
    /// C# requires every out parameter to be assigned on all return paths, so an implementation
    /// must set hit, hitPoint and hitCollider even when it returns false, and they still hold
    /// values, such as defaults, after a miss.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000029")]
    bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, out T hit, out Vector3 hitPoint, out Collider hitCollider);

    /// <summary>
    /// The caller owns results and chooses its length, so an implementation can write at most
    /// results.Length entries; here direction comes before radius.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x600002A")]
    int SpherecastPick(Vector3 origin, Vector3 direction, float radius, float maxDistance, T[] results, out Vector3 hitPoint, out Collider hitCollider);

    /// <summary>
    /// Unlike SpherecastPick, radius comes before direction, and there is no maxDistance, hit point
    /// or collider output, only the results array.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x600002B")]
    int SpherePick(Vector3 origin, float radius, Vector3 direction, T[] results);
}

/// <summary>
/// Consume returns nothing, so any outcome of handling the arrays has to surface through the
/// implementer's own state.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000023")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x384A0", Offset = "0x378A0")]
public interface IDataConsumer<TData>
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x600003D")]
    void Consume([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87B60", Offset = "0x86F60")] in ParallelArrays<TData> data);
}

/// <summary>
/// The overloads are picked at compile time by the static argument type. ExclusionRule calls
/// Accepts with a ValueFlag, ClampRule calls the Waypoint overload of Allows and OccupancyRule the
/// SpawnPoint overload. IsSatisfied takes no argument and is not called by any rule here.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200003D")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x384A0", Offset = "0x378A0")]
public interface ICondition<TData>
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x600006D")]
    bool Accepts([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x885E0", Offset = "0x879E0")] in ValueFlag<TData> flag);

    [Il2CppDummyDll.TokenAttribute(Token = "0x600006E")]
    bool Allows(in Waypoint target);

    [Il2CppDummyDll.TokenAttribute(Token = "0x600006F")]
    bool Allows(in SpawnPoint target);

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000070")]
    bool IsSatisfied();
}

/// <summary>
/// NodeRule calls AcceptsNode with a NodeHolder and NodeLimitRule calls IsNodeSatisfied with a
/// NodeEntry; the argument-free Evaluate is not called by any rule here.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000021")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x384A0", Offset = "0x378A0")]
public interface INodeCondition<TNode>
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000038")]
    bool AcceptsNode([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87A10", Offset = "0x86E10")] in NodeHolder<TNode> holder);

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000039")]
    bool IsNodeSatisfied([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87A80", Offset = "0x86E80")] in NodeEntry<TNode> entry);

    [Il2CppDummyDll.TokenAttribute(Token = "0x600003A")]
    bool Evaluate();
}

/// <summary>
/// The contract has no setters, so holders of an IStateFlags can observe these four flags but only
/// the implementation can change them.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200000F")]
public interface IStateFlags
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x17000001")]
    public bool IsReady { [Il2CppDummyDll.TokenAttribute(Token = "0x6000015")] get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x17000002")]
    public bool IsLocked { [Il2CppDummyDll.TokenAttribute(Token = "0x6000016")] get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x17000003")]
    public bool IsVisible { [Il2CppDummyDll.TokenAttribute(Token = "0x6000017")] get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x17000004")]
    public bool IsEnabled { [Il2CppDummyDll.TokenAttribute(Token = "0x6000018")] get; }
}

/// <summary>
/// Reset takes no argument, so it acts on whatever state the sink keeps rather than on a particular
/// sequence.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000046")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x384A0", Offset = "0x378A0")]
public interface IDataSink<TData>
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x600007F")]
    bool Handles([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x88A10", Offset = "0x87E10")] in WeightedSequence<TData> data);

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000080")]
    void Reset();
}

/// <summary>
/// Default values such as highlight = true come from the interface declaration when the call is
/// made through an IHoverRenderer reference, whatever default an implementing class declares.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200002D")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x38640", Offset = "0x37A40")]
public interface IHoverRenderer<T>
{
    /// <summary>
    /// style is a Nullable marked Optional, so callers may omit it and the compiler then passes a
    /// null HoverStyle?, which the implementation must handle; Nullable also requires HoverStyle to
    /// be a value type.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x600004E")]
    void RenderHoverHighlight(T target, [System.Runtime.InteropServices.OptionalAttribute]
                              Nullable<HoverStyle> style, bool highlight = true);

    [Il2CppDummyDll.TokenAttribute(Token = "0x600004F")]
    void RenderHoverHighlight(int id, IEnumerable<T> targets, bool highlight = true);

    /// <summary>
    /// Same as the previous overload but with a non-nullable style, so callers choosing this form
    /// must always supply one.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000050")]
    void RenderHoverHighlight(int id, IEnumerable<T> targets, HoverStyle style, bool highlight = true);
}

/// <summary>
/// ProbeRule is the caller in this file, passing its stored PositionedSequence by read-only
/// reference.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200001F")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x384A0", Offset = "0x378A0")]
public interface IDataProbe<TData>
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000035")]
    bool Probe([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87930", Offset = "0x86D30")] in PositionedSequence<TData> sequence);
}

/// <summary>
/// GateRule calls only AcceptsGate; AllowsGate with a Destination and the argument-free IsGateOpen
/// are left to other callers.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000052")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x384A0", Offset = "0x378A0")]
public interface IDataGate<TData>
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x600009A")]
    bool AcceptsGate([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x88D70", Offset = "0x88170")] in EnabledSequence<TData> sequence);

    [Il2CppDummyDll.TokenAttribute(Token = "0x600009B")]
    bool AllowsGate(in Destination target);

    [Il2CppDummyDll.TokenAttribute(Token = "0x600009C")]
    bool IsGateOpen();
}

/// <summary>
/// C# forbids in, ref and out parameters on async methods, so an implementation of LoadAsync cannot
/// itself be declared async. It has to copy view into a local and hand that to an async helper, or
/// build the Task another way.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200003A")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x38640", Offset = "0x37A40")]
public interface IAsyncLoader<TData>
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000065")]
    Task<LoadResult> LoadAsync([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x88420", Offset = "0x87820")] in SequenceView<TData> view, CancellationToken cancellationToken);
}

/// <summary>
/// Both methods require TData to implement IActivatable. Apply receives a SelectionBuffer by in,
/// which stops the buffer's two fields from being reassigned but not the lists they point to, so
/// Apply can still add, remove or change items and flags.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000015")]
public interface IDataMatcher<TData> where TData : IActivatable
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000021")]
    bool TryMatch([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x875D0", Offset = "0x869D0")] in EntityBatch<TData> batch);

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000022")]
    void Apply([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87640", Offset = "0x86A40")] in SelectionBuffer<TData> buffer);
}

/// <summary>
/// IsActive has both accessors, so any code holding the interface can switch an item on or off;
/// SelectionBuffer and IDataMatcher constrain their TData to this interface.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000048")]
public interface IActivatable
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x17000007")]
    bool IsActive
    {
        [Il2CppDummyDll.TokenAttribute(Token = "0x6000083")]
        get;
        [Il2CppDummyDll.TokenAttribute(Token = "0x6000084")]
        set;
    }
}

/// <summary>
/// MatchRule calls Accepts with an ActiveSequence and StateRule calls the ScaledOffset overload of
/// AllowsMatch; the Segment overload and IsRuleSatisfied are not called here.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000007")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x384A0", Offset = "0x378A0")]
public interface IMatchRule<TData>
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000008")]
    bool Accepts([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x89070", Offset = "0x88470")] in ActiveSequence<TData> sequence);

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000009")]
    bool AllowsMatch(in ScaledOffset target);

    [Il2CppDummyDll.TokenAttribute(Token = "0x600000A")]
    bool AllowsMatch(in Segment target);

    [Il2CppDummyDll.TokenAttribute(Token = "0x600000B")]
    bool IsRuleSatisfied();
}

/// <summary>
/// Sequence membership goes through Contains, Add and Remove, while single items are checked with
/// Exists. ContainerRule and ContainerStoreRule call Contains; SelectionCheckRule, StoreEntryRule
/// and HoldRule call Exists.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200003B")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x38640", Offset = "0x37A40")]
public interface ISelectionStore<TData>
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000066")]
    bool Contains([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x88490", Offset = "0x87890")] in FlaggedSequence<TData> sequence);

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000067")]
    void Add([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x88500", Offset = "0x87900")] in FlaggedSequence<TData> sequence);

    /// <summary>
    /// An in bool still accepts a literal such as true, because the compiler creates a temporary to
    /// pass by reference.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000068")]
    void SetDirty(in bool dirty);

    /// <summary>
    /// Remove returns a bool while Add returns nothing, so only removal reports an outcome to the
    /// caller.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000069")]
    bool Remove([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x88570", Offset = "0x87970")] in FlaggedSequence<TData> sequence);

    [Il2CppDummyDll.TokenAttribute(Token = "0x600006A")]
    void Clear();

    /// <summary>
    /// When TData is a reference type, in protects only the caller's variable; the implementation
    /// can still change the object it refers to.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x600006B")]
    bool Exists(in TData item);
}

/// <summary>
/// StateCheckRule calls AcceptsState with a VisibleSequence and StateLimitRule calls AllowsState
/// with a RotationTarget; IsStateSatisfied is not called here.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000011")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x384A0", Offset = "0x378A0")]
public interface IStateCheck<TData>
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x600001A")]
    bool AcceptsState([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x874F0", Offset = "0x868F0")] in VisibleSequence<TData> sequence);

    [Il2CppDummyDll.TokenAttribute(Token = "0x600001B")]
    bool AllowsState(in RotationTarget target);

    [Il2CppDummyDll.TokenAttribute(Token = "0x600001C")]
    bool IsStateSatisfied();
}

/// <summary>
/// Nothing in this class assigns Receiver, so it keeps its default value, null for reference types,
/// until a derived class sets it. Execute implementations that dereference it depend on that having
/// happened first.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200001A")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x87370", Offset = "0x86770")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87370", Offset = "0x86770")]
public abstract class CommandBase<TReceiver, TFromExecute>
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000022")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
    protected TReceiver Receiver;

    [Il2CppDummyDll.TokenAttribute(Token = "0x600002D")]
    public abstract TFromExecute Execute();
}

/// <summary>
/// FilterRule is the caller in this file, and the batch is passed by read-only reference.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000057")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x384A0", Offset = "0x378A0")]
public interface IDataEvaluator<TData>
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x60000A2")]
    bool Evaluate([Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x88F90", Offset = "0x88390")] in AnchoredBatch<TData> batch);
}

/// <summary>
/// The contract states no link between HasSelection, SelectionCount, SelectableItems and the two
/// per-item checks. Whether HasSelection matches SelectionCount &gt; 0, or whether every selected
/// item is also selectable, is up to each implementation.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000050")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x38640", Offset = "0x37A40")]
public interface ISelectable<TData>
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x1700000D")]
    public bool HasSelection { [Il2CppDummyDll.TokenAttribute(Token = "0x6000093")] get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x1700000E")]
    public int SelectionCount { [Il2CppDummyDll.TokenAttribute(Token = "0x6000094")] get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x1700000F")]
    public IEnumerable<TData> SelectableItems { [Il2CppDummyDll.TokenAttribute(Token = "0x6000095")] get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000096")]
    bool IsSelected(TData item);

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000097")]
    bool IsSelectable(TData item);
}

/// <summary>
/// Unity Bounds are axis-aligned boxes, so for a rotated transform WorldBounds generally encloses
/// more space than LocalBounds and cannot be obtained by moving the center alone. RootTransform and
/// AnchorTransform are separate properties and may return different transforms.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200004D")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x38640", Offset = "0x37A40")]
public interface ISelectionTarget
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x17000008")]
    public Bounds LocalBounds { [Il2CppDummyDll.TokenAttribute(Token = "0x600008C")] get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x17000009")]
    public Transform RootTransform { [Il2CppDummyDll.TokenAttribute(Token = "0x600008D")] get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x1700000A")]
    public Bounds WorldBounds { [Il2CppDummyDll.TokenAttribute(Token = "0x600008E")] get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x1700000B")]
    public Transform AnchorTransform { [Il2CppDummyDll.TokenAttribute(Token = "0x600008F")] get; }

    [Il2CppDummyDll.TokenAttribute(Token = "0x1700000C")]
    public Vector3 Position { [Il2CppDummyDll.TokenAttribute(Token = "0x6000090")] get; }
}

/// <summary>
/// The flag is fixed at construction, so testing another flag means building a new rule, and
/// Evaluate returns the receiver's Accepts verdict afresh on every call.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000005")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x89000", Offset = "0x88400")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x89000", Offset = "0x88400")]
public class ExclusionRule<TData> : FlagBase<ICondition<TData>>
{
    private readonly ValueFlag<TData> flag;

    /// <summary>
    /// No null check happens in this constructor for either the receiver or the flag.
    /// </summary>
    public ExclusionRule(ICondition<TData> receiver, ValueFlag<TData> flag)
        : base(receiver)
    {
        this.flag = flag;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000006")]
    public override bool Evaluate()
    {
        // A readonly field can be passed as an in argument without a copy, because in grants only
        // read access, so the receiver cannot replace the stored flag.
        return Receiver.Accepts(in flag);
    }
}

/// <summary>
/// Nothing is remembered between calls, so if the store changes, successive Evaluate calls can
/// return different answers about the captured FlaggedSequence.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200000A")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x873B0", Offset = "0x867B0")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x873B0", Offset = "0x867B0")]
public class ContainerRule<TData> : FlagBase<ISelectionStore<TData>>
{
    private readonly FlaggedSequence<TData> sequence;

    public ContainerRule(ISelectionStore<TData> receiver, FlaggedSequence<TData> sequence)
        : base(receiver)
    {
        this.sequence = sequence;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600000F")]
    public override bool Evaluate()
    {
        return Receiver.Contains(in sequence);
    }
}

/// <summary>
/// Evaluate reports only the AcceptsGate verdict for the captured EnabledSequence. AllowsGate and
/// IsGateOpen are not consulted, so gate state affects the result only if AcceptsGate checks it
/// itself.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000014")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x87560", Offset = "0x86960")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87560", Offset = "0x86960")]
public class GateRule<TData> : FlagBase<IDataGate<TData>>
{
    private readonly EnabledSequence<TData> sequence;

    public GateRule(IDataGate<TData> receiver, EnabledSequence<TData> sequence)
        : base(receiver)
    {
        this.sequence = sequence;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000020")]
    public override bool Evaluate()
    {
        return Receiver.AcceptsGate(in sequence);
    }
}

/// <summary>
/// Makes the same Contains call with the same kind of argument as ContainerRule, so the two return
/// the same result for the same store and sequence.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000018")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x876B0", Offset = "0x86AB0")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x876B0", Offset = "0x86AB0")]
public class ContainerStoreRule<TData> : FlagBase<ISelectionStore<TData>>
{
    private readonly FlaggedSequence<TData> sequence;

    public ContainerStoreRule(ISelectionStore<TData> receiver, FlaggedSequence<TData> sequence)
        : base(receiver)
    {
        this.sequence = sequence;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000028")]
    public override bool Evaluate()
    {
        return Receiver.Contains(in sequence);
    }
}

/// <summary>
/// A false result comes only from IDataEvaluator.Evaluate on the captured AnchoredBatch, not from
/// any check in this class.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200001B")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x87720", Offset = "0x86B20")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87720", Offset = "0x86B20")]
public class FilterRule<TData> : FlagBase<IDataEvaluator<TData>>
{
    private readonly AnchoredBatch<TData> batch;

    public FilterRule(IDataEvaluator<TData> receiver, AnchoredBatch<TData> batch)
        : base(receiver)
    {
        this.batch = batch;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600002F")]
    public override bool Evaluate()
    {
        return Receiver.Evaluate(in batch);
    }
}

/// <summary>
/// The SpawnPoint overload of Allows is chosen from the field's declared type at compile time;
/// ClampRule reaches the Waypoint overload the same way.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200001C")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x877F0", Offset = "0x86BF0")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x877F0", Offset = "0x86BF0")]
public class OccupancyRule<TData> : FlagBase<ICondition<TData>>
{
    private readonly SpawnPoint spawnPoint;

    public OccupancyRule(ICondition<TData> receiver, SpawnPoint spawnPoint)
        : base(receiver)
    {
        this.spawnPoint = spawnPoint;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000031")]
    public override bool Evaluate()
    {
        return Receiver.Allows(in spawnPoint);
    }
}

/// <summary>
/// The probe runs over the stored PositionedSequence on every call, so its cost is paid each time
/// Evaluate runs.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200001D")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x87860", Offset = "0x86C60")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87860", Offset = "0x86C60")]
public class ProbeRule<TData> : FlagBase<IDataProbe<TData>>
{
    private readonly PositionedSequence<TData> sequence;

    public ProbeRule(IDataProbe<TData> receiver, PositionedSequence<TData> sequence)
        : base(receiver)
    {
        this.sequence = sequence;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000033")]
    public override bool Evaluate()
    {
        return Receiver.Probe(in sequence);
    }
}

/// <summary>
/// Checks one captured item with Exists. If TData is a reference type, the rule keeps that object
/// reachable for as long as the rule lives.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000020")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x879A0", Offset = "0x86DA0")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x879A0", Offset = "0x86DA0")]
public class SelectionCheckRule<TData> : FlagBase<ISelectionStore<TData>>
{
    private readonly TData item;

    public SelectionCheckRule(ISelectionStore<TData> receiver, TData item)
        : base(receiver)
    {
        this.item = item;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000037")]
    public override bool Evaluate()
    {
        return Receiver.Exists(in item);
    }
}

/// <summary>
/// Uses AcceptsNode on the captured NodeHolder, while NodeLimitRule asks IsNodeSatisfied about a
/// NodeEntry.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000022")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x87AF0", Offset = "0x86EF0")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87AF0", Offset = "0x86EF0")]
public class NodeRule<TNode> : FlagBase<INodeCondition<TNode>>
{
    private readonly NodeHolder<TNode> holder;

    public NodeRule(INodeCondition<TNode> receiver, NodeHolder<TNode> holder)
        : base(receiver)
    {
        this.holder = holder;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600003C")]
    public override bool Evaluate()
    {
        return Receiver.AcceptsNode(in holder);
    }
}

/// <summary>
/// Tests the captured ActiveSequence with Accepts, while StateRule covers the ScaledOffset overload
/// of AllowsMatch on the same interface.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000029")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x87C10", Offset = "0x87010")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87C10", Offset = "0x87010")]
public class MatchRule<TData> : FlagBase<IMatchRule<TData>>
{
    private readonly ActiveSequence<TData> sequence;

    public MatchRule(IMatchRule<TData> receiver, ActiveSequence<TData> sequence)
        : base(receiver)
    {
        this.sequence = sequence;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000048")]
    public override bool Evaluate()
    {
        return Receiver.Accepts(in sequence);
    }
}

/// <summary>
/// Makes the same Exists call as SelectionCheckRule, with the item captured at construction.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200002A")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x87C80", Offset = "0x87080")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87C80", Offset = "0x87080")]
public class StoreEntryRule<TData> : FlagBase<ISelectionStore<TData>>
{
    private readonly TData item;

    public StoreEntryRule(ISelectionStore<TData> receiver, TData item)
        : base(receiver)
    {
        this.item = item;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600004A")]
    public override bool Evaluate()
    {
        return Receiver.Exists(in item);
    }
}

/// <summary>
/// Same Exists check as SelectionCheckRule and StoreEntryRule; a true result only says the store
/// reports the item present at the moment of the call.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200002C")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x87D90", Offset = "0x87190")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87D90", Offset = "0x87190")]
public class HoldRule<TData> : FlagBase<ISelectionStore<TData>>
{
    private readonly TData item;

    public HoldRule(ISelectionStore<TData> receiver, TData item)
        : base(receiver)
    {
        this.item = item;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600004D")]
    public override bool Evaluate()
    {
        return Receiver.Exists(in item);
    }
}

/// <summary>
/// Execute returns the loader's Task without awaiting it, so an exception thrown before the loader
/// hands back a Task leaves Execute directly instead of being stored in the Task. Each Execute call
/// starts a new load.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200002F")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x87E60", Offset = "0x87260")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87E60", Offset = "0x87260")]
public class AsyncLoadCommand<TData> : AsyncCommandBase<IAsyncLoader<TData>, LoadResult>
{
    private readonly SequenceView<TData> view;

    /// <summary>
    /// CancellationToken is a struct, but the stored copy still observes the source it came from,
    /// so cancelling that source is seen by every load this command starts, including ones begun
    /// after cancellation.
    /// </summary>
    private readonly CancellationToken cancellationToken;

    public AsyncLoadCommand(IAsyncLoader<TData> receiver, SequenceView<TData> view, CancellationToken cancellationToken)
        : base(receiver)
    {
        this.view = view;
        this.cancellationToken = cancellationToken;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000053")]
    public override Task<LoadResult> Execute()
    {
        return Receiver.LoadAsync(in view, cancellationToken);
    }
}

/// <summary>
/// Uses the Waypoint overload of Allows; OccupancyRule is the SpawnPoint counterpart on the same
/// ICondition.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000030")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x87F30", Offset = "0x87330")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x87F30", Offset = "0x87330")]
public class ClampRule<TData> : FlagBase<ICondition<TData>>
{
    private readonly Waypoint waypoint;

    public ClampRule(ICondition<TData> receiver, Waypoint waypoint)
        : base(receiver)
    {
        this.waypoint = waypoint;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000055")]
    public override bool Evaluate()
    {
        return Receiver.Allows(in waypoint);
    }
}

/// <summary>
/// Calls IMatchRule.AllowsMatch with a ScaledOffset, the overload chosen from the field type at
/// compile time.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000033")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x88000", Offset = "0x87400")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x88000", Offset = "0x87400")]
public class StateRule<TData> : FlagBase<IMatchRule<TData>>
{
    private readonly ScaledOffset offset;

    public StateRule(IMatchRule<TData> receiver, ScaledOffset offset)
        : base(receiver)
    {
        this.offset = offset;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000059")]
    public override bool Evaluate()
    {
        return Receiver.AllowsMatch(in offset);
    }
}

/// <summary>
/// Passes the captured VisibleSequence to AcceptsState by read-only reference on each call.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000034")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x88070", Offset = "0x87470")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x88070", Offset = "0x87470")]
public class StateCheckRule<TData> : FlagBase<IStateCheck<TData>>
{
    private readonly VisibleSequence<TData> sequence;

    public StateCheckRule(IStateCheck<TData> receiver, VisibleSequence<TData> sequence)
        : base(receiver)
    {
        this.sequence = sequence;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600005B")]
    public override bool Evaluate()
    {
        return Receiver.AcceptsState(in sequence);
    }
}

/// <summary>
/// Asks AllowsState about the captured RotationTarget; together with StateCheckRule it covers the
/// two argument-taking members of IStateCheck.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000035")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x880E0", Offset = "0x874E0")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x880E0", Offset = "0x874E0")]
public class StateLimitRule<TData> : FlagBase<IStateCheck<TData>>
{
    private readonly RotationTarget target;

    public StateLimitRule(IStateCheck<TData> receiver, RotationTarget target)
        : base(receiver)
    {
        this.target = target;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600005D")]
    public override bool Evaluate()
    {
        return Receiver.AllowsState(in target);
    }
}

/// <summary>
/// Calls IsNodeSatisfied rather than AcceptsNode, with a NodeEntry captured at construction.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000036")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableContextAttribute", RVA = "0x881B0", Offset = "0x875B0")]
[Il2CppDummyDll.AttributeAttribute(Name = "NullableAttribute", RVA = "0x881B0", Offset = "0x875B0")]
public class NodeLimitRule<TNode> : FlagBase<INodeCondition<TNode>>
{
    private readonly NodeEntry<TNode> entry;

    public NodeLimitRule(INodeCondition<TNode> receiver, NodeEntry<TNode> entry)
        : base(receiver)
    {
        this.entry = entry;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600005F")]
    public override bool Evaluate()
    {
        return Receiver.IsNodeSatisfied(in entry);
    }
}
