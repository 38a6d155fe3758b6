using System;

/// <summary>
/// Marks one of the systems (IEntitySystem) that JobScheduler creates and runs.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
internal sealed class SystemOptions : Attribute
{
}
