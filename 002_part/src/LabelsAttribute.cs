/*
 * Sealed, class-only attribute that keeps a flag and a list of labels in private fields.
 */
using System;

[AttributeUsage(AttributeTargets.Class)]
public sealed class LabelsAttribute : Attribute
{
    private readonly string[] labels;

    private readonly bool flag;

    public LabelsAttribute(bool flag, params string[] labels)
    {
        // When no labels are passed, params supplies an empty array here.
        this.labels = labels;
        this.flag = flag;
    }
}
