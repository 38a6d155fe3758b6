/*
 * Contract of CloudDataStore. It covers location-aware reads and writes whose setters return a
 * ChangeState, plus shorter Read, Write, Contains and Delete forms that use the default location.
 * It also covers type factories and comparers, batching, the save delay, flushing and deletion.
 * StorageLocation selects which set of values a call touches, CLOUD by default, and ChangeState is
 * what a setter reports.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
public interface IStoreEvents {
  event Action Updated;
  void Flush();
  Task DeleteAsync(long timestamp);
  bool HasEntries(StorageLocation location = StorageLocation.CLOUD);
  bool ContainsKey(string key, StorageLocation location = StorageLocation.CLOUD);
  bool RemoveKey(string key, StorageLocation location = StorageLocation.CLOUD);
  string GetString(string key, string defaultValue = null, StorageLocation location = StorageLocation.CLOUD);
  ChangeState SetString(string key, string value, StorageLocation location = StorageLocation.CLOUD);
  int GetInt(string key, int defaultValue = 0, StorageLocation location = StorageLocation.CLOUD);
  ChangeState SetInt(string key, int value, StorageLocation location = StorageLocation.CLOUD);
  bool GetBool(string key, bool defaultValue, StorageLocation location = StorageLocation.CLOUD);
  ChangeState SetBool(string key, bool value, StorageLocation location = StorageLocation.CLOUD);
  float GetFloat(string key, float defaultValue = 0f, StorageLocation location = StorageLocation.CLOUD);
  ChangeState SetFloat(string key, float value, StorageLocation location = StorageLocation.CLOUD);
  DateTime GetDateTime(string key, DateTime defaultValue = default(DateTime), StorageLocation location = StorageLocation.CLOUD);
  ChangeState SetDateTime(string key, DateTime value, StorageLocation location = StorageLocation.CLOUD);
  long GetLong(string key, long defaultValue = 0, StorageLocation location = StorageLocation.CLOUD);
  ChangeState SetLong(string key, long value, StorageLocation location = StorageLocation.CLOUD);
  T GetValue<T>(string key, T defaultValue = default(T), StorageLocation location = StorageLocation.CLOUD);
  ChangeState SetValue<T>(string key, T value, StorageLocation location = StorageLocation.CLOUD);
  bool Contains(string key);
  bool Delete(string key);
  string ReadString(string key, string defaultValue = null);
  ChangeState WriteString(string key, string value);
  int ReadInt(string key, int defaultValue = 0);
  ChangeState WriteInt(string key, int value);
  bool ReadBool(string key, bool defaultValue);
  ChangeState WriteBool(string key, bool value);
  float ReadFloat(string key, float defaultValue = 0f);
  ChangeState WriteFloat(string key, float value);
  DateTime ReadDateTime(string key, DateTime defaultValue = default(DateTime));
  ChangeState WriteDateTime(string key, DateTime value);
  long ReadLong(string key, long defaultValue = 0);
  ChangeState WriteLong(string key, long value);
  void RegisterFactory<T>(ValueFactory<T> factory, IEqualityComparer<T> comparer = default(IEqualityComparer<T>));
  void ClearAll<T>();
  /// <summary>
  /// Returns a handle whose Dispose closes the batch; in CloudDataStore, saving waits until every
  /// opened batch is disposed.
  /// </summary>
  IDisposable BeginBatch();
  void SetDelay(float delay);
  Task FlushAsync(CancellationToken cancellationToken = default(CancellationToken));
}
/// <summary>
/// In CloudDataStore each location is a separate key space, so the same key may hold different
/// values in CLOUD and DISK.
/// </summary>
public enum StorageLocation : byte {
  CLOUD,
  DISK,
}
/// <summary>
/// Unchanged means the comparer found the stored value equal and nothing was written; New means the
/// key was absent; Changed means a different value was replaced.
/// </summary>
public enum ChangeState : byte {
  Unchanged,
  New,
  Changed,
}
