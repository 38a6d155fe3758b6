/// <summary>
/// Names a hand; swap and state events pass two of them.
/// </summary>
public enum HandId
{
}
