using System;

/// <summary>
/// Marks one of the component stores (ComponentStore) that JobScheduler creates and runs.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
internal sealed class StoreOptions : Attribute
{
}
