/// <summary>
/// What a system runs within.
/// </summary>
public abstract class SystemContext
{
}
