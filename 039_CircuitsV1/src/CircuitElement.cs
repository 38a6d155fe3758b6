/// <summary>
/// A node of a circuit, as a package's node number resolves to.
/// </summary>
public class CircuitElement
{
}
