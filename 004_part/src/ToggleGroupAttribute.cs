/*
 * Unity property attribute naming a group for a field, with an enable-toggle flag that is false
 * unless passed.
 */
using UnityEngine;

public class ToggleGroupAttribute : PropertyAttribute
{
	public readonly bool EnableToggle;

	public readonly string GroupName;

	public ToggleGroupAttribute(string groupName, bool enableToggle = false)
	{
		GroupName = groupName;
		EnableToggle = enableToggle;
	}
}
