/// <summary>
/// How an element selects among its options.
/// </summary>
public enum SelectionMode
{
}
