using UnityEngine;

namespace BelriTro.Debugging
{
  public sealed class ThreadSafeTimeUpdater : MonoBehaviour
  {
    private void Awake()
    {
    }

    /// <summary>
    /// Unity calls this once per frame on the main thread.
    /// </summary>
    private void Update()
    {
    }
  }
}
