/*
 * Plain attribute, not a PropertyAttribute, naming one Type; one field may carry several.
 */
using System;

[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public class TargetTypeAttribute : Attribute
{
	public readonly Type TargetType;

	public TargetTypeAttribute(Type targetType)
	{
		TargetType = targetType;
	}
}
