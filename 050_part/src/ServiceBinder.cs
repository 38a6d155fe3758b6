/*
 * Abstract binder over MatcherBase; its nested DefaultMatcher refuses every binding, returning
 * false from both TryBind overloads.
 */
using System;

public abstract class ServiceBinder : MatcherBase {
    public class DefaultMatcher : ServiceBinder {
        public override bool TryBind<TBind, TInstance>(string[] tags) { return false; }
        public override bool TryBind(Type bindType, Type instanceType, string[] tags) { return false; }
    }
}
