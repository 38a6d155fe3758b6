/*
 * Contract of eleven parameterless housekeeping commands: clearing pending spawns, flushing the
 * command queue, resetting state, releasing resources, pausing and resuming, saving and loading a
 * snapshot, refreshing handles, validating objects and rebuilding an index. None of them returns a
 * value.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000024")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x26280", Offset = "0x25680")]
public interface IObjectMaintenance
{
    [Token(Token = "0x60000E2")]
    void ClearPendingSpawns();

    [Token(Token = "0x60000E3")]
    void FlushCommandQueue();

    [Token(Token = "0x60000E4")]
    void ResetState();

    [Token(Token = "0x60000E5")]
    void ReleaseResources();

    [Token(Token = "0x60000E6")]
    void PauseSimulation();

    [Token(Token = "0x60000E7")]
    void ResumeSimulation();

    [Token(Token = "0x60000E8")]
    void SaveSnapshot();

    [Token(Token = "0x60000E9")]
    void LoadSnapshot();

    [Token(Token = "0x60000EA")]
    void RefreshHandles();

    [Token(Token = "0x60000EB")]
    void ValidateObjects();

    [Token(Token = "0x60000EC")]
    void RebuildIndex();
}
