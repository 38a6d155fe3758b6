/*
 * Contract for typed settings access by key alone, with no location and no change report, so
 * setters return nothing. DataChannel implements it by forwarding each call to one location of a
 * CloudDataStore, where GetOrAdd and SetValue use the ValueFactory to supply a value when the key
 * is missing or the given value is null.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
public interface IStorage {
  bool IsEnabled {
    get;
  }
  void Flush();
  bool Exists(string key);
  void Remove(string key);
  int GetInt(string key, int defaultValue = 0);
  void SetInt(string key, int value);
  bool GetBool(string key, bool defaultValue = false);
  void SetBool(string key, bool value);
  float GetFloat(string key, float defaultValue = 0f);
  void SetFloat(string key, float value);
  string GetString(string key, string defaultValue = null);
  void SetString(string key, string value);
  DateTime GetDateTime(string key, DateTime defaultValue = default(DateTime));
  void SetDateTime(string key, DateTime value);
  long GetLong(string key, long defaultValue);
  void SetLong(string key, long value);
  T GetOrAdd<T>(string key, T defaultValue, ValueFactory<T> factory);
  void SetValue<T>(string key, T value, ValueFactory<T> factory);
  Task SaveAsync(CancellationToken cancellationToken = default(CancellationToken));
}
