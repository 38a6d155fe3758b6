/*
 * Keeps typed values as JSON text in one dictionary per location, guarded by a single lock, and
 * mirrors them to one JSON file. Every setter or removal that alters data calls Changed. Changed
 * marks the store dirty, raises Updated outside the lock and, unless a batch is open, calls
 * ScheduleSave. ScheduleSave either flushes at once or starts a timer, and that timer saves only
 * if no newer save was scheduled in the meantime. Flush, DeleteAsync and Dispose share the dirty
 * flag and the save version counter to decide whether a write happens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Settings store kept in one file on this machine, one set of values per StorageLocation. Setters
/// report New, Changed or Unchanged (through the comparer registered for the value's type); saving
/// follows each change after the delay set by SetDelay, and waits while a batch is open.
/// </summary>
public partial class CloudDataStore : IStoreEvents, IDisposable {
  /// <summary>
  /// One stored value: Json holds the serialized value, and Type holds the full name of the T it
  /// was written as, which ClearAll matches against.
  /// </summary>
  private sealed class Entry {
    public string Type { get; set; }
    public string Json { get; set; }
  }

  /// <summary>
  /// Guards values, factories, comparers, batchDepth and dirty; Updated is raised only after it is
  /// released.
  /// </summary>
  private readonly object gate = new object();
  private readonly string path;
  /// <summary>
  /// The outer key is the location and the inner key is the setting key; Flush serializes this
  /// whole map to the file.
  /// </summary>
  private readonly Dictionary<StorageLocation, Dictionary<string, Entry>> values = new Dictionary<StorageLocation, Dictionary<string, Entry>>();
  private readonly Dictionary<Type, object> factories = new Dictionary<Type, object>();
  private readonly Dictionary<Type, object> comparers = new Dictionary<Type, object>();
  /// <summary>
  /// Number of open batches; saving waits while it is above zero.
  /// </summary>
  private int batchDepth;
  /// <summary>
  /// Set by each change and cleared by a completed Flush or by DeleteAsync; Flush writes nothing
  /// while it is false.
  /// </summary>
  private bool dirty;
  /// <summary>
  /// Seconds between a change and its save; zero or below saves at once.
  /// </summary>
  private float delay;
  /// <summary>
  /// Bumped for each scheduled save and by DeleteAsync and Dispose, so only the timer holding the
  /// latest number flushes.
  /// </summary>
  private int saveVersion;

  public event Action Updated;

  /// <summary>
  /// Opens the store kept in the file at path, reading the values saved there before.
  /// </summary>
  public CloudDataStore(string path) {
    this.path = path;
    if (File.Exists(path)) {
      // The file has the same shape Flush writes, so each saved location fills its slot in the
      // still empty map.
      var saved = JsonSerializer.Deserialize<Dictionary<StorageLocation, Dictionary<string, Entry>>>(File.ReadAllText(path));
      foreach (var pair in saved) {
        values[pair.Key] = pair.Value;
      }
    }
  }

  /// <summary>
  /// Returns the location's dictionary, creating and keeping an empty one on first use, so even
  /// reads such as HasEntries add the location to values; callers must hold gate.
  /// </summary>
  private Dictionary<string, Entry> At(StorageLocation location) {
    if (!values.TryGetValue(location, out var entries)) {
      entries = new Dictionary<string, Entry>();
      values[location] = entries;
    }
    return entries;
  }

  public bool HasEntries(StorageLocation location = StorageLocation.CLOUD) { lock (gate) return At(location).Count > 0; }
  public bool ContainsKey(string key, StorageLocation location = StorageLocation.CLOUD) { lock (gate) return At(location).ContainsKey(key); }

  public bool RemoveKey(string key, StorageLocation location = StorageLocation.CLOUD) {
    bool removed;
    lock (gate) removed = At(location).Remove(key);
    if (removed) {
      Changed();
    }
    return removed;
  }

  public T GetValue<T>(string key, T defaultValue = default(T), StorageLocation location = StorageLocation.CLOUD) {
    lock (gate) {
      // A stored value is deserialized as the requested T, whatever type it was written as.
      if (At(location).TryGetValue(key, out Entry entry)) {
        return JsonSerializer.Deserialize<T>(entry.Json);
      }
      // With no stored key, a factory registered for T takes precedence over defaultValue:
      // GetInt("x", 7) returns the factory's value when an int factory exists, and 7 otherwise.
      return factories.TryGetValue(typeof(T), out object factory) ? ((ValueFactory<T>)factory)() : defaultValue;
    }
  }

  public ChangeState SetValue<T>(string key, T value, StorageLocation location = StorageLocation.CLOUD) {
    ChangeState state;
    lock (gate) {
      var entries = At(location);
      state = ChangeState.New;
      if (entries.TryGetValue(key, out Entry old)) {
        // The comparer comes from RegisterFactory; without one, default equality for T is used.
        var comparer = comparers.TryGetValue(typeof(T), out object registered) ? (IEqualityComparer<T>)registered : EqualityComparer<T>.Default;
        // The old JSON is read back as T and compared with the new value: storing 5 over a saved 5
        // gives Unchanged, so nothing is written, no Updated is raised and no save is scheduled.
        state = comparer.Equals(JsonSerializer.Deserialize<T>(old.Json), value) ? ChangeState.Unchanged : ChangeState.Changed;
      }
      if (state != ChangeState.Unchanged) {
        entries[key] = new Entry { Type = typeof(T).FullName, Json = JsonSerializer.Serialize(value) };
      }
    }
    // Changed runs after the lock is released because it raises Updated and may flush.
    if (state != ChangeState.Unchanged) {
      Changed();
    }
    return state;
  }

  public string GetString(string key, string defaultValue = null, StorageLocation location = StorageLocation.CLOUD) => GetValue(key, defaultValue, location);
  public ChangeState SetString(string key, string value, StorageLocation location = StorageLocation.CLOUD) => SetValue(key, value, location);
  public int GetInt(string key, int defaultValue = 0, StorageLocation location = StorageLocation.CLOUD) => GetValue(key, defaultValue, location);
  public ChangeState SetInt(string key, int value, StorageLocation location = StorageLocation.CLOUD) => SetValue(key, value, location);
  public bool GetBool(string key, bool defaultValue, StorageLocation location = StorageLocation.CLOUD) => GetValue(key, defaultValue, location);
  public ChangeState SetBool(string key, bool value, StorageLocation location = StorageLocation.CLOUD) => SetValue(key, value, location);
  public float GetFloat(string key, float defaultValue = 0f, StorageLocation location = StorageLocation.CLOUD) => GetValue(key, defaultValue, location);
  public ChangeState SetFloat(string key, float value, StorageLocation location = StorageLocation.CLOUD) => SetValue(key, value, location);
  public DateTime GetDateTime(string key, DateTime defaultValue = default(DateTime), StorageLocation location = StorageLocation.CLOUD) => GetValue(key, defaultValue, location);
  public ChangeState SetDateTime(string key, DateTime value, StorageLocation location = StorageLocation.CLOUD) => SetValue(key, value, location);
  public long GetLong(string key, long defaultValue = 0, StorageLocation location = StorageLocation.CLOUD) => GetValue(key, defaultValue, location);
  public ChangeState SetLong(string key, long value, StorageLocation location = StorageLocation.CLOUD) => SetValue(key, value, location);

  public bool Contains(string key) => ContainsKey(key);
  public bool Delete(string key) => RemoveKey(key);
  public string ReadString(string key, string defaultValue = null) => GetString(key, defaultValue);
  public ChangeState WriteString(string key, string value) => SetString(key, value);
  public int ReadInt(string key, int defaultValue = 0) => GetInt(key, defaultValue);
  public ChangeState WriteInt(string key, int value) => SetInt(key, value);
  public bool ReadBool(string key, bool defaultValue) => GetBool(key, defaultValue);
  public ChangeState WriteBool(string key, bool value) => SetBool(key, value);
  public float ReadFloat(string key, float defaultValue = 0f) => GetFloat(key, defaultValue);
  public ChangeState WriteFloat(string key, float value) => SetFloat(key, value);
  public DateTime ReadDateTime(string key, DateTime defaultValue = default(DateTime)) => GetDateTime(key, defaultValue);
  public ChangeState WriteDateTime(string key, DateTime value) => SetDateTime(key, value);
  public long ReadLong(string key, long defaultValue = 0) => GetLong(key, defaultValue);
  public ChangeState WriteLong(string key, long value) => SetLong(key, value);

  /// <summary>
  /// The factory gives the value read for a missing key of type T.
  /// </summary>
  public void RegisterFactory<T>(ValueFactory<T> factory, IEqualityComparer<T> comparer = default(IEqualityComparer<T>)) {
    lock (gate) {
      factories[typeof(T)] = factory;
      // A null comparer is stored as the default one, so the comparer SetValue looks up is never
      // null.
      comparers[typeof(T)] = comparer ?? EqualityComparer<T>.Default;
    }
  }

  /// <summary>
  /// Removes every value of type T, in all locations.
  /// </summary>
  public void ClearAll<T>() {
    bool removed = false;
    lock (gate) {
      foreach (var entries in values.Values) {
        // Iterates over a copy because removing from a dictionary while enumerating it would
        // throw.
        foreach (var pair in new List<KeyValuePair<string, Entry>>(entries)) {
          // Matches by the type name saved at write time, so a value stored as long is not cleared
          // by ClearAll<int>.
          if (pair.Value.Type == typeof(T).FullName) {
            removed |= entries.Remove(pair.Key);
          }
        }
      }
    }
    if (removed) {
      Changed();
    }
  }

  /// <summary>
  /// Each call nests one level deeper; the returned handle's Dispose undoes it.
  /// </summary>
  public IDisposable BeginBatch() {
    lock (gate) batchDepth++;
    return new Batch(this);
  }

  private sealed class Batch : IDisposable {
    private CloudDataStore store;

    public Batch(CloudDataStore store) {
      this.store = store;
    }

    public void Dispose() {
      if (store == null) {
        return;
      }
      bool save;
      // Only the outermost disposal saves, and only if something changed: with two nested batches,
      // the inner Dispose drops the depth to 1 and does nothing, and the outer one drops it to 0
      // and schedules the save.
      lock (store.gate) save = --store.batchDepth == 0 && store.dirty;
      if (save) {
        store.ScheduleSave();
      }
      // Clearing the reference makes a second Dispose do nothing, so the depth is not decremented
      // twice.
      store = null;
    }
  }

  public void SetDelay(float delay) {
    this.delay = delay;
  }

  private void Changed() {
    bool save;
    lock (gate) {
      dirty = true;
      save = batchDepth == 0;
    }
    Updated?.Invoke();
    if (save) {
      ScheduleSave();
    }
  }

  private void ScheduleSave() {
    if (delay <= 0f) {
      Flush();
      return;
    }
    // Debounce example with a 1 second delay: changes at 0 s and 0.5 s take versions 1 and 2; the
    // first timer fires at 1 s, sees 2 and skips, and the second flushes at 1.5 s.
    int version = Interlocked.Increment(ref saveVersion);
    Task.Delay(TimeSpan.FromSeconds(delay)).ContinueWith(_ => {
      if (version == Volatile.Read(ref saveVersion)) {
        Flush();
      }
    });
  }

  /// <summary>
  /// Writes the values to the file now, if any changed since the last save.
  /// </summary>
  public void Flush() {
    lock (gate) {
      if (!dirty) {
        return;
      }
      // Creates the folder holding the file first, so writing does not fail on a missing
      // directory.
      string folder = Path.GetDirectoryName(Path.GetFullPath(path));
      Directory.CreateDirectory(folder);
      File.WriteAllText(path, JsonSerializer.Serialize(values));
      dirty = false;
    }
  }

  public Task FlushAsync(CancellationToken cancellationToken = default(CancellationToken)) {
    // Runs the same synchronous Flush on a pool thread; the token only cancels the work if it has
    // not started yet.
    return Task.Run(Flush, cancellationToken);
  }

  /// <summary>
  /// Deletes every value, in all locations, and the file that held them.
  /// </summary>
  public Task DeleteAsync(long timestamp) {
    lock (gate) {
      values.Clear();
      dirty = false;
      // Bumping the version makes any pending timer skip, and dirty is already false, so an
      // earlier change does not write the deleted file back.
      Interlocked.Increment(ref saveVersion);
      if (File.Exists(path)) {
        File.Delete(path);
      }
    }
    Updated?.Invoke();
    return Task.CompletedTask;
  }

  public void Dispose() {
    // Bumping the version makes pending timers skip their save; this Flush then writes any unsaved
    // change at once.
    Interlocked.Increment(ref saveVersion);
    Flush();
  }
}
