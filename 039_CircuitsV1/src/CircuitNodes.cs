/// <summary>
/// Static class with no members, so it holds no state and cannot be instantiated.
/// </summary>
public static class CircuitNodes
{
}
