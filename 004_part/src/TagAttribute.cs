/*
 * Unity property attribute holding one tag name; one field may carry several.
 */
using System;
using UnityEngine;

[AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
public class TagAttribute : PropertyAttribute
{
	public readonly string TagName;

	public TagAttribute(string tagName)
	{
		TagName = tagName;
	}
}
