/*
 * Marks a property with a scope string and an enabled flag, both fixed at construction.
 */
using System;

[AttributeUsage(AttributeTargets.Property)]

public class ScopeAttribute : Attribute
{
    public string Scope { get; private set; }

    public bool IsEnabled { get; private set; }

    /// <summary>
    /// When isEnabled is omitted, it defaults to true.
    /// </summary>
    public ScopeAttribute(string scope, bool isEnabled = true)
    {
        Scope = scope;
        IsEnabled = isEnabled;
    }
}
