/*
 * Attaches a label string to a property; it is settable only through the constructor.
 */
using System;

[AttributeUsage(AttributeTargets.Property)]

public class LabelAttribute : Attribute
{
    public string Label { get; private set; }

    public LabelAttribute(string label)
    {
        Label = label;
    }
}
