using Unity.Collections;

namespace BelriTro
{
	public static class NativeArrayDisposeExtensions
	{
		/// <summary>
		/// Disposes the array; with onlyIfCreated, an array that was never allocated (or is already
		/// freed) is left alone.
		/// </summary>
		public static void DisposeSafety<T>(this NativeArray<T> array, bool onlyIfCreated) where T : struct
		{
			if (!onlyIfCreated || array.IsCreated)
			{
				array.Dispose();
			}
		}
	}
}
