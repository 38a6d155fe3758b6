/*
 * Unity property attribute holding a target type, a member name and a required flag.
 */
using System;
using UnityEngine;

public class TypeFilterAttribute : PropertyAttribute
{
	public readonly Type TargetType;

	public readonly string MemberName;

	public readonly bool IsRequired;
}
