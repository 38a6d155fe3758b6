using System.Runtime.InteropServices;

/// <summary>
/// Maps a key and an optional state object to a result object.
/// </summary>
internal delegate object ResponseHandler(string key, [Optional] object state);
