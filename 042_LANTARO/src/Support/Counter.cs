namespace Support
{
	/// <summary>
	/// Hands out increasing numbers, so the latest of several runs can be told from older ones.
	/// </summary>
	public class Counter
	{
		public int Current { get; private set; }

		public int Next()
		{
			return ++Current;
		}
	}
}
