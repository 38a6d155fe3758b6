using System;

/// <summary>
/// Decides whether an instance type may be bound under a type, given the binding's tags.
/// </summary>
public abstract class MatcherBase {
    public virtual bool TryBind<TBind, TInstance>(string[] tags) { return TryBind(typeof(TBind), typeof(TInstance), tags); }
    public virtual bool TryBind(Type bindType, Type instanceType, string[] tags) { return bindType.IsAssignableFrom(instanceType); }
}
