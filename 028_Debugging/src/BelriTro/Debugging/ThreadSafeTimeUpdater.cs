using UnityEngine;

namespace BelriTro.Debugging
{
  public sealed class ThreadSafeTimeUpdater : MonoBehaviour
  {
    private static volatile int frameCount;

    private static volatile float realtimeSinceStartup;

    /// <summary>
    /// Time.frameCount as of the last frame, readable from any thread.
    /// </summary>
    public static int FrameCount => frameCount;

    /// <summary>
    /// Time.realtimeSinceStartup as of the last frame, readable from any thread.
    /// </summary>
    public static float RealtimeSinceStartup => realtimeSinceStartup;

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    private static void Initialize()
    {
      DontDestroyOnLoad(new GameObject(nameof(ThreadSafeTimeUpdater), typeof(ThreadSafeTimeUpdater)));
    }

    private void Awake()
    {
      Update();
    }

    /// <summary>
    /// Unity calls this once per frame on the main thread.
    /// </summary>
    private void Update()
    {
      frameCount = Time.frameCount;
      realtimeSinceStartup = Time.realtimeSinceStartup;
    }
  }
}
