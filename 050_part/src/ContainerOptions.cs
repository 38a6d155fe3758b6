/// <summary>
/// Settings of a service container; no caller reads one yet.
/// </summary>
public sealed class ContainerOptions {
}
