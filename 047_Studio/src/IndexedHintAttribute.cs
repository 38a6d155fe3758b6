/*
 * A class-level hint whose hint text is its integer as a string; for example, 3 gives "3".
 */
using System;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
public class IndexedHintAttribute : HintAttributeBase
{
    private readonly int index;

    public IndexedHintAttribute(int value)
        : base(value.ToString(), true)
    {
        index = value;
    }
}
