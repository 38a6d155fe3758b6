/// <summary>
/// Called during the PostInit phase, after the three earlier setup phases.
/// </summary>
public interface IPostInitializer {
    void PostInitialize(IServiceDescriptor context);
}
