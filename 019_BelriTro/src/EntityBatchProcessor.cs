using System;
using BelriTro.ObjectModel;
using Il2CppDummyDll;

public partial class EntityBatchProcessor : IReferenceInitializer, IDisposable
{
}
