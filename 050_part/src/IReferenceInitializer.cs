/// <summary>
/// Called during the InitReferences phase with a registry of registered instances.
/// </summary>
public interface IReferenceInitializer {
    void InitReferences(ReferenceRegistry context);
}
