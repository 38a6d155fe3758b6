using System;

/// <summary>
/// Marks one of the value handlers (IMatcher) that JobScheduler creates and runs.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
internal sealed class Options : Attribute
{
}
