/*
 * Unity property attribute that stores a member name, a negation flag and extra arguments, all
 * fixed in the constructor.
 */
using UnityEngine;

public class ConditionalAttributeBase : PropertyAttribute
{
	public readonly string MemberName;

	public readonly bool IsNegated;

	public readonly object[] Arguments;

	/// <summary>
	/// IsActive is the only field that can change after construction, and it starts false.
	/// </summary>
	public bool IsActive;

	public ConditionalAttributeBase(string memberName, bool isNegated, params object[] arguments)
	{
		MemberName = memberName;
		IsNegated = isNegated;
		Arguments = arguments;
	}
}
