using Unity.Entities;

/// <summary>
/// A system group that makes its own child system when it is created (none when CreateChildSystem
/// returns null).
/// </summary>
public abstract class ManagedSystemBase : ComponentSystemGroup
{
  protected abstract ComponentSystemBase CreateChildSystem();

  protected override void OnCreate()
  {
    ComponentSystemBase child = CreateChildSystem();
    if (child != null)
    {
      AddSystemToUpdateList(child);
    }
  }
}
