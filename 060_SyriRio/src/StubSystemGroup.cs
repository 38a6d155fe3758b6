/*
 * Defines a system ordered last in initialization that also runs in edit mode, yet creates no
 * child system and does nothing on update or stop.
 */
using Unity.Entities;
using UnityEngine;

[UpdateInGroup(typeof(InitializationSystemGroup), OrderLast = true)]
[ExecuteAlways]
[Configuration]
[SystemOrder]
internal sealed class StubSystemGroup : ManagedSystemBase
{
  protected override ComponentSystemBase CreateChildSystem()
  {
    return null;
  }

  protected override void OnUpdate()
  {
  }

  protected override void OnStopRunning()
  {
  }
}
