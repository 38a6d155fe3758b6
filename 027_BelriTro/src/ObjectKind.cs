/// <summary>
/// The kind of object a reference connects.
/// </summary>
public enum ObjectKind
{
}
