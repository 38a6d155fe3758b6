/// <summary>
/// Six tool modes, with Default first, so a zeroed value means Default.
/// </summary>
public enum ToolMode
{
    Default,
    Circuit,
    Shape,
    CornerMove,
    Container,
    Pivot
}
