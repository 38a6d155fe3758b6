// Stand-in for Unity.Assertions.Assert: a failed assertion throws.
namespace Unity.Assertions
{
	public static class Assert
	{
		public static void IsTrue(bool condition)
		{
			if (!condition)
			{
				throw new System.InvalidOperationException("Assertion failed: value was false.");
			}
		}

		public static void AreEqual<T>(T expected, T actual)
		{
			if (!System.Collections.Generic.EqualityComparer<T>.Default.Equals(expected, actual))
			{
				throw new System.InvalidOperationException($"Assertion failed: expected {expected}, was {actual}.");
			}
		}
	}
}
