using System;

/// <summary>
/// Shows a serialized field in the editor as a dropdown of the named list's assets; it has no
/// effect at run time.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class UnityDropdownAttribute : Attribute
{
	public ListSourceIdentifier Source { get; }

	public UnityDropdownAttribute(ListSourceIdentifier source)
	{
		Source = source;
	}
}
