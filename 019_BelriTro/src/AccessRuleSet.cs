/// <summary>
/// The access rules the spline spawn system is handed.
/// </summary>
public sealed class AccessRuleSet
{
}
