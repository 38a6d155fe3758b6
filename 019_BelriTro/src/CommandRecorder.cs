/// <summary>
/// The commands of one item change.
/// </summary>
public sealed class CommandRecorder
{
}
