/*
 * Attribute limited to classes that holds one caption string, set once by its constructor.
 */
using System;

[AttributeUsage(AttributeTargets.Class)]
public class CaptionAttribute : Attribute
{
    public readonly string Text;

    public CaptionAttribute(string text)
    {
        Text = text;
    }
}
