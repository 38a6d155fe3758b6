/*
 * Unity property attribute holding a target type, a member name and two flags, all read-only.
 */
using System;
using UnityEngine;

public class ExtendedTypeFilterAttribute : PropertyAttribute
{
	public readonly Type TargetType;

	public readonly string MemberName;

	public readonly bool IsRequired;

	public readonly bool AllowNull;
}
