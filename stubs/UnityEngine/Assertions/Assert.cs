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

		public static void IsNotNull<T>(T value) where T : class
		{
			if (value == null || (value is Object o && !o))
			{
				Debug.LogError("Assertion failure. Value was Null");
			}
		}
	}
}
