using System;

public sealed partial class ConnectableSubgraph : System.IDisposable, IConnectableGraph
{
}
