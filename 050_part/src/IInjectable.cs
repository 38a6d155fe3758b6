/// <summary>
/// Receives its dependencies after all binding handlers run, before initialization.
/// </summary>
public interface IInjectable {
    void Inject(IServiceDescriptor context);
}
