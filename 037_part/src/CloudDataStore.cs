using System;
public partial class CloudDataStore : IStoreEvents, IDisposable {
}
