public partial class DataChannel : IStorageEvents, IStorage {
}
