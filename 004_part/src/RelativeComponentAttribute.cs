/*
 * Unity property attribute that records a SearchScope and flags for including inactive objects,
 * optional and read-only, all set once in the constructor.
 */
using UnityEngine;

public class RelativeComponentAttribute : PropertyAttribute
{
	private readonly SearchScope searchScope;

	private readonly bool includeInactive;

	private readonly bool isOptional;

	private readonly bool isReadOnly;

	/// <summary>
	/// With no arguments, the scope is Self and all three flags are false.
	/// </summary>
	public RelativeComponentAttribute(SearchScope searchScope = SearchScope.Self, bool includeInactive = false, bool isOptional = false, bool isReadOnly = false)
	{
		this.searchScope = searchScope;
		this.includeInactive = includeInactive;
		this.isOptional = isOptional;
		this.isReadOnly = isReadOnly;
	}
}
