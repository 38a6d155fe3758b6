// Stand-in for UnityEngine.Assertions.Assert: a failed assertion is logged as an error, as in the engine.
namespace UnityEngine.Assertions
{
	public static class Assert
	{
		public static void IsTrue(bool condition, string message)
		{
			if (!condition)
			{
				Debug.LogError("Assertion failed: " + message);
			}
		}
	}
}
