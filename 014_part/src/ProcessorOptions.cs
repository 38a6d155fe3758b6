using System;

/// <summary>
/// Marks one of the processors (ProcessorBase) that JobScheduler creates and runs.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
internal sealed class ProcessorOptions : Attribute
{
}
