/// <summary>
/// The binders consulted when services are bound, in order: a type is bound when one of them binds
/// it.
/// </summary>
public sealed class BindingPipeline {
    private readonly MatcherBase[] binders;

    public BindingPipeline(params MatcherBase[] binders) { this.binders = binders; }

    public bool TryBind(System.Type bindType, System.Type instanceType, string[] tags) {
        foreach (MatcherBase binder in binders) {
            if (binder.TryBind(bindType, instanceType, tags)) { return true; }
        }
        return false;
    }
}
