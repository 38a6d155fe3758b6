/// <summary>
/// Delegate mapping an int node id and a Package to a CircuitElement.
/// </summary>
public delegate CircuitElement NodeResolver(int nodeId, Package package);
