// Stand-in for UnityEngine.Assertions.Assert: a failed assertion is logged as an error, as the
// engine does by default (raiseExceptions off).
namespace UnityEngine.Assertions
{
	public static class Assert
	{
		public static void IsNotNull<T>(T value) where T : class
		{
			if (value == null || (value is Object o && !o))
			{
				Debug.LogError("Assertion failure. Value was Null");
			}
		}
	}
}
