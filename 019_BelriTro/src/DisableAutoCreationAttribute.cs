using System;

/// <summary>
/// The object model's name for Unity's DisableAutoCreation: the default world does not create a
/// system marked so.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class DisableAutoCreationAttribute : Unity.Entities.DisableAutoCreationAttribute
{
}
