using System;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Plain typed storage over one location of a CloudDataStore: reads and writes go to that location
/// and report no ChangeState.
/// </summary>
public partial class DataChannel : IStorageEvents, IStorage {
  private readonly CloudDataStore store;
  private readonly StorageLocation location;

  public DataChannel(CloudDataStore store, StorageLocation location = StorageLocation.CLOUD) {
    this.store = store;
    this.location = location;
  }

  public event Action Updated {
    add { store.Updated += value; }
    remove { store.Updated -= value; }
  }

  public bool IsEnabled => store != null;

  public void Flush() => store.Flush();
  public bool Exists(string key) => store.ContainsKey(key, location);
  public void Remove(string key) => store.RemoveKey(key, location);
  public int GetInt(string key, int defaultValue = 0) => store.GetInt(key, defaultValue, location);
  public void SetInt(string key, int value) => store.SetInt(key, value, location);
  public bool GetBool(string key, bool defaultValue = false) => store.GetBool(key, defaultValue, location);
  public void SetBool(string key, bool value) => store.SetBool(key, value, location);
  public float GetFloat(string key, float defaultValue = 0f) => store.GetFloat(key, defaultValue, location);
  public void SetFloat(string key, float value) => store.SetFloat(key, value, location);
  public string GetString(string key, string defaultValue = null) => store.GetString(key, defaultValue, location);
  public void SetString(string key, string value) => store.SetString(key, value, location);
  public DateTime GetDateTime(string key, DateTime defaultValue = default(DateTime)) => store.GetDateTime(key, defaultValue, location);
  public void SetDateTime(string key, DateTime value) => store.SetDateTime(key, value, location);
  public long GetLong(string key, long defaultValue) => store.GetLong(key, defaultValue, location);
  public void SetLong(string key, long value) => store.SetLong(key, value, location);

  /// <summary>
  /// Returns the stored value, or stores and returns the factory's value (defaultValue when there
  /// is no factory).
  /// </summary>
  public T GetOrAdd<T>(string key, T defaultValue, ValueFactory<T> factory) {
    if (store.ContainsKey(key, location)) {
      return store.GetValue(key, defaultValue, location);
    }
    T value = factory != null ? factory() : defaultValue;
    store.SetValue(key, value, location);
    return value;
  }

  /// <summary>
  /// Stores value; a null value is replaced by the factory's.
  /// </summary>
  public void SetValue<T>(string key, T value, ValueFactory<T> factory) {
    store.SetValue(key, value == null && factory != null ? factory() : value, location);
  }

  public Task SaveAsync(CancellationToken cancellationToken = default(CancellationToken)) => store.FlushAsync(cancellationToken);

  /// <summary>
  /// Sends the values to where they are kept: the store's file on this machine.
  /// </summary>
  public Task SendAsync(long timestamp, CancellationToken cancellationToken) => store.FlushAsync(cancellationToken);
}
