using System;

[AttributeUsage(AttributeTargets.Field)]
public class FlagHintAttribute : HintAttributeBase
{
    private readonly bool flag;
    /// <summary>
    /// The hint text is the opposite of the flag: true gives "False".
    /// </summary>
    public FlagHintAttribute(bool value)
        : base((!value) ? "True" : "False", true)
    {
        flag = value;
    }
}
