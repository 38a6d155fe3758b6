using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Il2CppDummyDll;

public sealed partial class ComponentRegistry : EntityBridgeBase, PairBase, IColliderRegistry, IReferenceInitializer, IComponentBuffer, IDisposable
{
}
