/// <summary>
/// Internal pairing of a circuit element with its enabled flag.
/// </summary>
internal struct NodeState
{
    public CircuitElement Node;
    public bool Enabled;
}
