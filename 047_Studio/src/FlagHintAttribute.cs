using System;

[AttributeUsage(AttributeTargets.Field)]
public class FlagHintAttribute : HintAttributeBase
{
    private readonly bool flag;
    /// <summary>
    /// The hint text is the flag's value: true gives "True".
    /// </summary>
    public FlagHintAttribute(bool value)
        : base(value ? "True" : "False", true)
    {
        flag = value;
    }
}
