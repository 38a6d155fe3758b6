/// <summary>
/// Adds a condition name to the member, negation and argument data the base class stores, with
/// negation false unless passed.
/// </summary>
public class ConditionalFieldAttribute : ConditionalAttributeBase
{
	public readonly string ConditionName;

	public ConditionalFieldAttribute(string conditionName, string memberName, bool isNegated = false, params object[] arguments)
		: base(memberName, isNegated, arguments)
	{
		ConditionName = conditionName;
	}
}
