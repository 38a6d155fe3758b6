/// <summary>
/// Common base of the ok cases, whatever the value type.
/// </summary>
public abstract class OkCaseBase
{
}
