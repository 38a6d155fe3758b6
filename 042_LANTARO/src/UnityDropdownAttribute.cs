using System;
using UnityEngine;

/// <summary>
/// Shows a serialized field in the inspector as a dropdown of the entries of a named list; no
/// behaviour at run time.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class UnityDropdownAttribute : PropertyAttribute
{
	public UnityDropdownAttribute(ListSourceIdentifier source)
	{
		Source = source;
	}

	public ListSourceIdentifier Source { get; }
}
