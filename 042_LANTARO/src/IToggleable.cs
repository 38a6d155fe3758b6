/// <summary>
/// A single read-only on/off state.
/// </summary>
public interface IToggleable
{
    bool IsOn { get; }
}
