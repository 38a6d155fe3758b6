using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelriTro.Core.Imposters;

/// <summary>
/// Render results by key: a key asked for again gets the same task, pending or done. A failed or
/// cancelled render is dropped, so the key can be rendered again.
/// </summary>
public class ImposterTextureCache<TKey, TValue>
{
    private readonly Dictionary<TKey, TaskCompletionSource<TValue>> entries = new Dictionary<TKey, TaskCompletionSource<TValue>>();

    /// <summary>
    /// added is true when the key is new: its task then waits for Complete.
    /// </summary>
    public Task<TValue> GetOrAdd(TKey key, out bool added)
    {
        added = !entries.TryGetValue(key, out TaskCompletionSource<TValue> entry);
        if (added)
        {
            entry = new TaskCompletionSource<TValue>();
            entries[key] = entry;
        }
        return entry.Task;
    }

    /// <summary>
    /// Passes the render's outcome on to the key's task.
    /// </summary>
    public void Complete(TKey key, Task<TValue> render)
    {
        render.ContinueWith(done =>
        {
            if (!entries.TryGetValue(key, out TaskCompletionSource<TValue> entry))
            {
                return;
            }
            if (done.IsCompletedSuccessfully)
            {
                entry.TrySetResult(done.Result);
                return;
            }
            entries.Remove(key);
            if (done.IsCanceled)
            {
                entry.TrySetCanceled();
            }
            else
            {
                entry.TrySetException(done.Exception.InnerExceptions);
            }
        }, TaskContinuationOptions.ExecuteSynchronously);
    }
}
