using UnityEngine;

/// <summary>
/// Helpers several test files share; a file takes them with `using static TestSupport;`.
/// </summary>
internal static class TestSupport
{
	/// <summary>A serialized reference to the object, as JsonUtility.FromJsonOverwrite reads it.</summary>
	public static string Ref(UnityEngine.Object target) => "{\"instanceID\": " + target.GetInstanceID() + "}";

	public static void Tick(int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			EngineHost.Tick();
		}
	}
}
