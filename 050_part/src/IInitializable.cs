/// <summary>
/// Initialized during each phase whose flag it shares with its Phase.
/// </summary>
public interface IInitializable {
    InitPhase Phase { get; }
    void Initialize(IServiceDescriptor context);
}
