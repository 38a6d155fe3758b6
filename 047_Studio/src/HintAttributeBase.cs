/*
 * Base for hint attributes that stores a hint string and an enabled flag, both set at
 * construction.
 */
using UnityEngine;

public abstract class HintAttributeBase : PropertyAttribute
{
    private readonly string hint;

    private readonly bool enabled;

    protected HintAttributeBase(string hintText, bool isEnabled)
    {
        hint = hintText;
        enabled = isEnabled;
    }
}
