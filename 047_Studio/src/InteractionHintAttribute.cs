/*
 * A field-level property attribute that holds a hint text and an enabled flag. Unlike the other
 * hint attributes, it derives directly from PropertyAttribute.
 */
using System;
using UnityEngine;

[AttributeUsage(AttributeTargets.Field)]
public class InteractionHintAttribute : PropertyAttribute
{
    private readonly string hintText;

    private readonly bool enabled;

    private readonly string hintKey;

    public InteractionHintAttribute(string hint, bool isEnabled)
    {
        hintText = hint;
        enabled = isEnabled;
    }
}
